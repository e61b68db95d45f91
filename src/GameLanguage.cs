/*
 * Turns Languages keys into display text, picking Chinese when the device's system language is any
 * Chinese variant and English for every other language. GetText is the public entry point: it
 * reads Application.systemLanguage on each call and hands the key to one of two private switch
 * tables. Every enum member has a case in both tables, and each table falls back to the member's
 * ToString for a value without a case.
 */
using UnityEngine;

/// <summary>
/// Keys for user-facing strings; a new member needs a case in both tables below, or it shows up as
/// its own identifier.
/// </summary>
public enum Languages
{
    startGame,
    unlimiteGame,
    //游戏限制面板
    gamePuash, 
    gameOver,
    //关卡选择
    Level, SelectLevel,
    //最高得分 最后得分
    Best,BestScore, LastScore,
    store_GameStore,//商店面板的标题
    Price,Amount,Purchase,
    store_GoldLack,store_BuySuccess,
    level_lock,
    Score,
    game_NotPass,
    game_PropsLack,
    ohWell, great, perfect,
    newRecord,
}

//游戏文字常量类
public class GameLanguage
{

    /// <summary>
    /// Nothing is cached, so a changed system language takes effect on the next call.
    /// </summary>
    public static string GetText(Languages language)
    {
        // Chinese, ChineseSimplified and ChineseTraditional devices get Chinese; any other, English.
        switch (Application.systemLanguage)
        {
            case SystemLanguage.Chinese:
            case SystemLanguage.ChineseSimplified:
            case SystemLanguage.ChineseTraditional:
                return GetChineseLanguage(language);
        }
        return GetEnglishLanguage(language);
    }

    //获取中文描述
    private static string GetChineseLanguage(Languages language)
    {

        // Case order here differs from the enum declaration, which is fine because switch matching
        // ignores order.
        switch (language)
        {
            case Languages.startGame:
                return "开始游戏";
            case Languages.unlimiteGame:
                return "无限模式";
            case Languages.gamePuash:
                return "游戏暂停";
            case Languages.gameOver:
                return "游戏结束";
            case Languages.Level:
                return "关卡";
            case Languages.SelectLevel:
                return "选择关卡";
            case Languages.Best:
                return "最高";
            case Languages.BestScore:
                return "最高得分";
            case Languages.LastScore:
                return "最后得分";
            case Languages.Price:
                return "价格";
            case Languages.Amount:
                return "数量";
            case Languages.Purchase:
                return "购买";
            case Languages.Score:
                return "得分";
            case Languages.store_GameStore:
                return "游戏商店";
            case Languages.store_GoldLack:
                // The \n puts the apology on its own line above the explanation.
                return "非常抱歉！\n您的金币不够了,您可以到游戏中赚取金币！";
            case Languages.store_BuySuccess:
                return "恭喜您！\n购买成功，可以到游戏中使用了。";
            case Languages.level_lock:
                return "很遗憾！这一关还没开通哦！";
            case Languages.game_NotPass:
                return "无法通过这个位置";
            case Languages.game_PropsLack:
                return "道具不够了哦！请到商店购买。";
            case Languages.ohWell:
                return "不错哦！";
            case Languages.great:
                return "太棒了！";
            case Languages.perfect:
                return "完美！";
            case Languages.newRecord:
                return "新纪录";
        }

        // Reached only by values with no case, such as (Languages)99, for which ToString returns
        // the digits "99".
        return language.ToString();
    }

    //获取英文描述
    private static string GetEnglishLanguage(Languages language)
    {
        // Returned for every non-Chinese system language, so this is also the default text.
        switch (language)
        {
            case Languages.startGame:
                return "Start Game";
            case Languages.unlimiteGame:
                return "Unlimite";
            case Languages.gamePuash:
                return "Game Puash";
            case Languages.gameOver:
                return "Game Over";
            case Languages.Level:
                return "Level";
            case Languages.SelectLevel:
                return "Select Level";
            case Languages.Best:
                return "Best";
            case Languages.BestScore:
                // The English labels for BestScore and LastScore are the single words Highest and
                // Last, while the Chinese ones are full phrases.
                return "Highest";
            case Languages.LastScore:
                return "Last";
            case Languages.Price:
                return "Price";
            case Languages.Amount:
                return "Amount";
            case Languages.Purchase:
                return "Buy";
            case Languages.Score:
                return "Score";
            case Languages.store_GameStore:
                return "Games Store";
            case Languages.store_GoldLack:
                // Like the Chinese text, these two messages use \n to split a heading from the
                // sentence.
                return "Sorry! \nYour gold coins have been used out and you can earn them through new game!";
            case Languages.store_BuySuccess:
                return "Congratulations! \nYou have bought them successfully and can use them in the game!";
            case Languages.level_lock:
                return "I am sorry. You have no access to this level yet.";
            case Languages.game_NotPass:
                return "You can not pass through this position.";
            case Languages.game_PropsLack:
                return "The props is not enough! Please go to shop to buy them.";
            case Languages.ohWell:
                return "Well!";
            case Languages.great:
                return "Great!";
            case Languages.perfect:
                return "Perfect";
            case Languages.newRecord:
                return "New Record";
        }
        // Same fallback as the Chinese table, so an unmapped key reads identically in both
        // languages.
        return language.ToString();
    }


}
