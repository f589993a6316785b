/*
 * Handles skin unlocks during play. OnUnlockSkin raises GameData.UnlockSkinLevel up to 6 and then
 * switches to a random unlocked skin other than the selected one through SwapSkin. SwapSkin copies
 * that skin into the shared materials, sets the background and stores the index. The preview
 * button opens the unlock popup and the OK button closes it, and the popup's icon comes from
 * previewindex.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;
using UnityEngine.Events;

public class SkinView : MonoBehaviour
{
    public Button OkButton;
    public Image skinIconImage;
    public GameBackgound gameBackgound;
    public PreviewSkin previewSkin;

    public int previewindex = 0;

    public Material curFloorSkin;
    public Material curObstacleSkin;

    public Material[] floorMaterial;
    public Material[] obstacleMaterila;

    public Sprite[] skinIcon;

    public Image skin;

    public int selectIndex = 0;

    public UnityEvent showEvent;
    public UnityEvent hideEvent;

    public void SwapSkin(int index)
    {
        curFloorSkin.CopyPropertiesFromMaterial(floorMaterial[index]);
        curObstacleSkin.CopyPropertiesFromMaterial(obstacleMaterila[index]);
        gameBackgound.SetBackground(index);

        selectIndex = index;

        GameData.SelectSkinIndex = index;
    }
    public void Show()
    {
         skin.gameObject.SetActive(true);
         skinIconImage.sprite = skinIcon[previewindex];
         SoundManager.Instance.PlaySound(SoundType.UnlcokSkin);
         showEvent.Invoke();
         gameObject.SetActive(true);
    }

    public void ShowPreviewSkin(int index)
    {
        previewSkin.iconImage.sprite = previewSkin.iconSprites[index];
    }

    public void Hide()
    {
        hideEvent.Invoke();
        skin.gameObject.SetActive(false);
    }

    public void OnEnable()
    {
        previewSkin.previewButton.onClick.AddListener(Show);
        selectIndex = GameData.SelectSkinIndex;
        OkButton.onClick.AddListener(Hide);
        // Capped at 6, the count at which OnUnlockSkin stops raising the level and hides the
        // preview.
        previewindex = Math.Min(GameData.UnlockSkinLevel, 6);
        ShowPreviewSkin(previewindex);
    }


    public void OnDisable()
    {
        OkButton.onClick.RemoveListener(Hide);
        previewSkin.previewButton.onClick.RemoveListener(Show);
        previewSkin.previewButton.onClick.RemoveListener(()=> ShowPreviewSkin(previewindex));
    }

    /// <summary>
    /// Draws from 0 up to but not including UnlockSkinLevel and skips any draw equal to number; for
    /// example, with three unlocked and number 1 it yields 0 or 2.
    /// </summary>
    public IEnumerator<int> RandNotRepeatCoroutine(int number)
    {
        while (true)
        {
            // Qualified because System and UnityEngine, both imported here, each define Random.
            int random = UnityEngine.Random.Range(0, GameData.UnlockSkinLevel);
            if(random != number)
            yield return random;
        }
    }

    public IEnumerator randNumber;
    public void OnUnlockSkin()
    {
        if (GameData.UnlockSkinLevel < 6)
        {
            GameData.UnlockSkinLevel = GameData.UnlockSkinLevel + 1;
        }
        else if (GameData.UnlockSkinLevel == 6)
            HideSkinPreview();

        // Points the preview at the next locked skin index, which equals the new unlocked count.
        previewindex = GameData.UnlockSkinLevel;
        randNumber = RandNotRepeatCoroutine(selectIndex);
        // One step of the iterator runs it up to its first yield, so Current holds an index here.
        randNumber.MoveNext();
        int index = (int)randNumber.Current;
        SwapSkin(index);
        ShowPreviewSkin(previewindex);
    }

    void HideSkinPreview()
    {
         previewSkin.gameObject.SetActive(false);
    }
}
