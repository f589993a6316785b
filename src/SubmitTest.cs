using UnityEngine;

public class SubmitTest : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Submits a fixed sample entry.
    /// </summary>
    public void SubmitData()
    {
        RankAPI.SubmitRankItemData(new RankItemData("wind","1",2,9999));
    }
}
