/*
 * Boot object kept across scene loads: Awake resets GameData's rank data, then asks RankAPI for
 * the ranking list and stores it when the callback arrives.
 */
using UnityEngine;
using ByteDance.Union;
using UnityEngine.SceneManagement;

public class GameInit : MonoBehaviour
{
    AdNative adNative;

    public void Awake()
    {
        DontDestroyOnLoad(this);
        GameData.Init();
        LoadRankData();
    }
    public void LoadRankData()
    {
        RankAPI.GetListData(OnLoadData);
    }
    private void OnLoadData(RankDatas datas)
    {
        GameData.rankDatas = datas;
        Debug.Log("数据加载完成");
    }
}
