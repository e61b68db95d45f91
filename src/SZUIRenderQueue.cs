/*
 * Applies renderQueue to this object's shared material at Start and on each Update, also in the
 * editor; with runOnlyOnce it stops after its first play-mode pass.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SZUIRenderQueue : MonoBehaviour
{
    public int renderQueue = 3000;

    public bool runOnlyOnce = false;

    void Start()
    {
        Update();
    }

    void Update()
    {
        if (GetComponent<Renderer>() != null && GetComponent<Renderer>().sharedMaterial != null)
        {
            GetComponent<Renderer>().sharedMaterial.renderQueue = renderQueue;
        }

        if (runOnlyOnce && Application.isPlaying)
        {
            enabled = false;
        }
    }
}
