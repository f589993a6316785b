/*
 * Fills a loading slider over duration seconds by adding fixedDeltaTime / duration each fixed
 * step, for example 0.01 for a duration of 2 at a step of 0.02. It loads the "ball" scene once the
 * value reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SliderController : MonoBehaviour
{
    public Slider slider;
    public float duration;
    const string SCENE_NAME = "ball";
    
    
    public void OnEnable()
    {
        slider.onValueChanged.AddListener(OnLoadScene);
         
    }

    void OnLoadScene(float value)
    {
        if(value >= 1)
        {
            SceneManager.LoadScene(SCENE_NAME);
        }
    }

    public void OnDisable()
    {

    }

    void FixedUpdate()
    {
        slider.normalizedValue += 1f / duration /( 1f / Time.fixedDeltaTime);
    }

}
