/*
 * Loads level data lazily from a pipe-separated text resource into three parallel static arrays
 * (names, two-star scores and three-star scores) and keeps the index of the current level. Every
 * accessor except GetCurrentIndex loads the data on first use, so no setup call is needed.
 */
using UnityEngine;

/// <summary>
/// 游戏场景管理器
/// 1. 加载指定场景
/// 2. 记录游戏场景总数和当前场景id
/// </summary>
public class LevelOrder  {

    static string fileName = "LevelOrder";
    // 当前关卡顺序
    static int levelIndex;
    // 所有场景名字列表
    static string[] levelNames;
    // 2星
    static int[] stars2;
    // 3星
    static int[] stars3;

    /// <summary>
    /// 设置当前场景的索引
    /// </summary>
    public static string SetCurrentIndex(int index)
    {
        if (levelNames == null)
        {
            LoadLevelNames();
        }
        // Out-of-range indexes are ignored, so the previous index stays and its name is returned;
        // e.g. with 5 levels, SetCurrentIndex(7) keeps the old index.
        if (index >= 0 && index < levelNames.Length)
        {
            levelIndex = index;
        }

        return LevelOrder.GetLevelName(levelIndex);
        
    }

    /// <summary>
    /// 获取当前的关卡的索引
    /// </summary>
    public static int GetCurrentIndex()
    {
        return levelIndex;
    }

    /// <summary>
    /// 获取场景名字
    /// </summary>
    public static string GetLevelName(int index)
    {
        if (levelNames == null)
        {
            LoadLevelNames();
        }
        return levelNames[index];
    }

    /// <summary>
    /// 获取场景个数
    /// </summary>
    public static int GetLevelCount()
    {
        if (levelNames == null)
        {
            LoadLevelNames();
        }
        return levelNames.Length;
    }

    /// <summary>
    /// 获取两星通关需要的分数
    /// </summary>
    public static int GetLevel2Star(int index)
    {
        // levelNames serves as the load check because all three arrays are filled together.
        if (levelNames == null)
        {
            LoadLevelNames();
        }
        return stars2[index];
    }

    /// <summary>
    /// 获取三星通关需要的分数
    /// </summary>
    public static int GetLevel3Star(int index)
    {
        if (levelNames == null)
        {
            LoadLevelNames();
        }
        return stars3[index];
    }

    /// <summary>
    /// 读取文件内容 分割出当前场景名 和 对应的两星和三星通关需要的分数
    /// </summary>
    private static void LoadLevelNames()
    {
        TextAsset asset = (TextAsset)Resources.Load(fileName, typeof(TextAsset));
        //先通过|分割出各个场景对应的两星 三星通关所需要的分数
        string[] fields = asset.text.Split('|');
        // Records are triples of name, two-star score and three-star score; e.g. "A|10|20|B|15|30"
        // yields 2 levels, and a trailing incomplete triple is dropped.
        int count = fields.Length / 3;
        //根据场景总个数 分割场景名数组 两星 三星 通关需要的分数   
        levelNames = new string[count];
        stars2 = new int[count];
        stars3 = new int[count];
        //循环其进行分割
        int k = 0;
        for(int i = 0; i + 2 < fields.Length; i += 3)
        {
            levelNames[k] = fields[i];
            // Convert.ToInt32 throws if a score field is not an integer.
            stars2[k] = System.Convert.ToInt32(fields[i + 1]);
            stars3[k] = System.Convert.ToInt32(fields[i + 2]);
            k++;
        }
        
    }

}
