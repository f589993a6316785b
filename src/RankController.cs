/*
 * Ranking screen: on enable it takes the rank data from GameData, fills one RankItem per entry and
 * hooks the back button, which loads the ball scene; disable unhooks the button, so each enable
 * adds the listener once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.UI;
public class RankController : MonoBehaviour
{
    const string SceneName = "ball";
    public Button button;
    public RankDatas rankDatas;
    public List<RankItem> rankItems;
    public RankItem selfRank;
    public void OnEnable()
    {
        rankDatas = GameData.rankDatas;
        button.onClick.AddListener(OnBackClick);
        InitRankItemsData();
    }
    void OnBackClick()
    {
        SoundManager.Instance.PlaySound(SoundType.UIClick);
        SceneManager.LoadScene(SceneName);
    }
    public void OnDisable()
    {
        button.onClick.RemoveListener(OnBackClick);
    }
    public void InitRankItemsData()
    {
        // rankItems needs at least as many entries as RankItemDatas, or indexing throws.
        for (int i = 0; i < rankDatas.RankItemDatas.Count; i++)
        {
            Debug.Log(rankDatas.RankItemDatas[i].name);
            rankItems[i].SetRankData(rankDatas.RankItemDatas[i]);
            rankItems[i].SetRankView();
        }
    }
}
