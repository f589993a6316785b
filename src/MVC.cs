/*
 * Wires the scene's Model, View, Controller and Player together once in Awake through listeners
 * and delegates. Input drives the pillar rotation, player hits drive obstacle removal, score and
 * death, and level passes, resets and the skin panel reach each side that listens.
 */
using UnityEngine;

public class MVC : MonoBehaviour
{
    [SerializeField]
    Model model;
    [SerializeField]
    View view;
    [SerializeField]
    Controller controller;
    [SerializeField]
    Player player;

    void Awake()
    {
        //动作
        controller.inputController.dragEvent.AddListener(model.CentrePillarRotate);
        controller.inputController.dragEndEvent.AddListener(model.CentrePillarInertiaRotate);

        //Model policy
        player.obstacleEvent.AddListener(model.OnDeleteObstacle);

        player.obstacleEvent.AddListener(controller.gameLevelController.OnDeleteObstacle);
        //model  view
        player.scoreEvent.AddListener(view.OnScore);
        //model view
        player.deathEvent.AddListener(view.OnPlayerDeath);

        // Plain assignment replaces any delegate already held, so it has to come before the += on
        // the following lines.
        controller.gameLevelController.passLevelAction = player.PassLevelAction;
        controller.gameLevelController.LevelProgressChangeAction += view.levelInfo.OnlevelProgressChange;
        controller.gameLevelController.passLevelAction += view.levelInfo.PassLevelAction;

        controller.inputController.startGameEvent.AddListener(player.OnStartGame);

        controller.inputController.startGameEvent.AddListener(view.OnStartGame);
        // Copies the controller's current level as an int at this moment; later level changes
        // reach the player through passLevelAction.
        player.level = controller.gameLevelController.curLevel;

        player.deathEvent.AddListener(controller.OnDeath);

        view.resetEvent.AddListener(player.OnResetGame);
        view.resetEvent.AddListener(controller.OnResetGame);
        view.resetEvent.AddListener(controller.inputController.OnResetGame);

        controller.gameLevelController.unlockSkinEvent.AddListener(view.OnUnlockSkin);

         view.skinView.showEvent.AddListener(player.OnUnlockSkin);
         view.skinView.hideEvent.AddListener(player.OnRestore);
    }
}
