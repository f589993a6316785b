/*
 * Shows one leaderboard row. SetRankData copies the rank, score and name from a RankItemData, and
 * SetRankView then writes them to the texts and picks the label sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankItem : MonoBehaviour
{
    public Image labelImage;
    public Text playerNameText;
    public Text playerScoreText;
    public Text rankText;
    public Sprite[] sprites;
    public int rank;
    public int score;
    public string playerName;

    public void SetRankData(RankItemData rankItemData)
    {
        Debug.Log("SetRankData");
        this.rank = rankItemData.rank;
        this.score = rankItemData.score;
        this.playerName = rankItemData.name;
    }

    public void SetRankView()
    {
         SetLabelImage();
        playerNameText.text = playerName;
        playerScoreText.text = score.ToString();
        rankText.text = rank.ToString();
    }

    void SetLabelImage()
    {
        Debug.Log("SetLabelImage");
        // Ranks 1, 2 and 3 take sprites 0, 1 and 2, and any other rank, including 0, takes sprite
        // 3, so the array needs at least four entries.
        if (rank == 1)
        {
            labelImage.sprite = sprites[0];
            return;
        }
        else if(rank == 2)
        {
            labelImage.sprite = sprites[1];
            return;
        }
        else if (rank == 3)
        {
            labelImage.sprite = sprites[2];
            return;
        }
        else
        {
            labelImage.sprite = sprites[3];
        }
    }
}
