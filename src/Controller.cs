/*
 * Routes game-wide reset and death events. A reset rebuilds the levels before placing the camera,
 * and a death stops the camera, submits the stored best score and then fetches the rank list into
 * GameData.rankDatas.
 */
using UnityEngine;

public class Controller : MonoBehaviour
{
    public CameraController cameraController;
    public InputController inputController;
    public GameLevelController gameLevelController;

    public void OnResetGame()
    {
        gameLevelController.ResetLevel();
        cameraController.OnResetGame();
    }

    public void OnDeath()
    {
        cameraController.OnDeath();
        SubmitBestScore();
    }


    public void SubmitBestScore()
    {
        RankAPI.SubmitRankItemData(new RankItemData(GameData.PlayerName, "1", 2, GameData.BestScore));
        ReloadData();
    }

    public void ReloadData()
    {
        RankAPI.GetListData(OnLoadData);
    }
    void OnLoadData(RankDatas datas)
    {
        GameData.rankDatas = datas;
        Debug.Log("数据加载完成");
    }

}
