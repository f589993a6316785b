/*
 * Reads one text command and drives the running game from it: advancing frames, raising EasyTouch
 * touch and swipe events, clicking a named button, typing into the first input field, or printing
 * the screen. The contact commands find the ball and the first floor of the first level, and pick
 * a piece of the asked kind. They then step frames until the falling ball reaches that floor's
 * height, and send the ball the collision or trigger message themselves. Show walks the Transforms
 * that FindObjectsOfType returns and prints texts, sprite names and slider values, then the ball,
 * tower and obstacle state when a ball and floor exist.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using HedgehogTeam.EasyTouch;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part of a session: frames, the touch screen, the physics engine's contacts, clicks,
/// typing, and a text print of the screen.
/// </summary>
public static class Commands
{
    public static void Run(string line)
    {
        // Splits once, so the argument keeps its spaces: "click Sound" gives command "click" and
        // argument "Sound". A blank line trims to "", which no case matches, so it is reported as
        // unknown.
        string[] words = line.Trim().Split(' ', 2);
        string argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            case "step":
                // Counts down from the given number; int.Parse throws on a missing or non-numeric
                // count, and the loop ends early once Engine.quit is set.
                for (int i = int.Parse(argument); i > 0 && !Engine.quit; i--)
                {
                    Engine.Step();
                }
                break;
            case "touch":
                EasyTouch.RaiseTouchStart();
                break;
            case "swipe":
                // The invariant culture makes "-12.5" parse the same under any locale; the number
                // becomes the horizontal delta, with y always 0.
                EasyTouch.RaiseSwipe(new Vector2(float.Parse(argument, CultureInfo.InvariantCulture), 0));
                break;
            case "release":
                EasyTouch.RaiseSwipeEnd(new Vector2(float.Parse(argument, CultureInfo.InvariantCulture), 0));
                break;
            case "land":
            case "gap":
            case "obstacle":
                Contact(words[0]);
                break;
            case "click":
                // Looks the object up by name; an absent object, one without a Button, or a button
                // that is not interactable is reported and not clicked.
                Button button = GameObject.Find(argument)?.GetComponent<Button>();
                if (button == null || !button.interactable)
                {
                    Console.WriteLine($"no button {argument} to click");
                    break;
                }
                button.onClick.Invoke();
                break;
            case "type":
                // Takes the first InputField returned, with no check of its name.
                InputField field = Find<InputField>();
                if (field == null)
                {
                    Console.WriteLine("no name field");
                    break;
                }
                field.text = argument;
                break;
            case "show":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>
    /// Returns the first element of the array FindObjectsOfType gives, or null when that array is
    /// empty.
    /// </summary>
    static T Find<T>() where T : UnityEngine.Object
    {
        T[] found = UnityEngine.Object.FindObjectsOfType<T>();
        return found.Length > 0 ? found[0] : null;
    }

    /// <summary>
    /// The top floor still standing in the current level.
    /// </summary>
    public static ObstacleFloor TopFloor()
    {
        // Null when there is no controller, no level, or no floor left in the first level;
        // otherwise that level's first observable floor.
        GameLevelController game = Find<GameLevelController>();
        if (game == null || game.levels.Count == 0 || game.levels[0].observableFloors.Count == 0)
        {
            return null;
        }
        return game.levels[0].observableFloors[0];
    }

    public static List<ObstacleBlock> Obstacles(ObstacleFloor floor)
    {
        List<ObstacleBlock> obstacles = new List<ObstacleBlock>();
        // Looks two levels down: obstacle blocks count only as grandchildren of the floor, under
        // its pieces, so a block placed directly under the floor is not found.
        foreach (Transform block in floor.transform)
        {
            foreach (Transform child in block)
            {
                if (child.GetComponent<ObstacleBlock>() != null)
                {
                    obstacles.Add(child.GetComponent<ObstacleBlock>());
                }
            }
        }
        return obstacles;
    }

    /// <summary>
    /// Runs frames until the falling ball is down at the top floor, then delivers the contact as the
    /// physics engine would.
    /// </summary>
    static void Contact(string kind)
    {
        Player player = Find<Player>();
        ObstacleFloor floor = TopFloor();
        if (player == null || floor == null)
        {
            Console.WriteLine("no ball or floor here");
            return;
        }
        GameObject target = null;
        foreach (Transform block in floor.transform)
        {
            // Keeps the first matching piece: for land a NormalBlock or RoundBlcok, for gap a
            // ScoreBlock; obstacle matches nothing here and is chosen below.
            if (target == null && (kind == "land" ? block.GetComponent<NormalBlock>() != null || block.GetComponent<RoundBlcok>() != null : kind == "gap" && block.GetComponent<ScoreBlock>() != null))
            {
                target = block.gameObject;
            }
        }
        // An obstacle contact takes the first ObstacleBlock that Obstacles finds, replacing
        // nothing since the loop above left target null.
        if (kind == "obstacle" && Obstacles(floor).Count > 0)
        {
            target = Obstacles(floor)[0].gameObject;
        }
        if (target == null)
        {
            Console.WriteLine($"the top floor has nothing for {kind}");
            return;
        }
        float floorY = floor.transform.position.y;
        // Each pass steps one frame and compares the ball's height before and after it.
        for (int frames = 0; ; frames++)
        {
            float y = player.transform.position.y;
            Engine.Step();
            float now = player.transform.position.y;
            // A ball that did not move in a frame, or one still above the floor when frames
            // reaches 3001 (after 3002 steps), ends the command with no contact sent.
            if (now == y || frames > 3000)
            {
                Console.WriteLine("the ball isn't falling");
                return;
            }
            // Stops once player.isJump is false, the ball moved down this frame, and it is at or
            // below the floor's y: with the floor at 0, a ball going from 0.1 to -0.05 stops here.
            if (!player.isJump && now < y && now <= floorY)
            {
                break;
            }
        }
        if (kind == "gap")
        {
            // A gap is delivered as a trigger, with the gap piece's Collider; land and obstacle go
            // as OnCollisionEnter with a Collision built on the target object.
            player.gameObject.SendMessage("OnTriggerEnter", target.GetComponent<Collider>());
        }
        else
        {
            player.gameObject.SendMessage("OnCollisionEnter", new Collision(target));
        }
    }

    static void Show()
    {
        Console.WriteLine("scene " + Engine.scene);
        List<string> panels = new List<string>();
        foreach (Transform transform in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            // Panels are the direct children of any object named Canvas, whatever components they
            // carry.
            if (transform.parent != null && transform.parent.name == "Canvas")
            {
                panels.Add(transform.name);
            }
            Text text = transform.GetComponent<Text>();
            Image image = transform.GetComponent<Image>();
            Slider slider = transform.GetComponent<Slider>();
            if (text != null)
            {
                Console.WriteLine($"  {transform.name}: \"{text.text}\"");
            }
            // An Image with no sprite prints nothing.
            if (image != null && image.sprite != null)
            {
                Console.WriteLine($"  {transform.name} [{image.sprite.name}]");
            }
            if (slider != null)
            {
                Console.WriteLine($"  {transform.name} = {slider.value:0.00}");
            }
        }
        Console.WriteLine("  panels: " + string.Join(", ", panels));
        Player player = Find<Player>();
        ObstacleFloor floor = TopFloor();
        if (player == null || floor == null)
        {
            return;
        }
        // game is not null here, since TopFloor returned a floor only after finding the
        // controller.
        GameLevelController game = Find<GameLevelController>();
        Console.WriteLine($"  ball y {player.transform.position.y:0.00} {player.PlayerState}, camera y {Camera.main.transform.position.y:0.00}, tower {game.levelAxis.localEulerAngles.y:0}°");
        List<string> obstacles = new List<string>();
        foreach (ObstacleBlock obstacle in Obstacles(floor))
        {
            obstacles.Add($"{obstacle.obstacle.rotateType} {obstacle.obstacle.modelType} at {obstacle.transform.localEulerAngles.y:0}°");
        }
        // Level number and floor count come from the first level, the same one TopFloor reads.
        Console.WriteLine($"  level {game.levels[0].level}: {game.levels[0].observableFloors.Count} floors left, top floor obstacles: {string.Join(", ", obstacles)}");
        Console.WriteLine($"  materials: {Scenes.floorSkin.name}, {Scenes.obstacleSkin.name}");
    }
}
