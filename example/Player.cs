// The start: plays the Unity player's part, and no more, for the menu, sign-in and level-select
// scenes. It builds the scene objects with their inspector links, runs Start and one Update, then
// delivers each click given as Object.Handler or Object.Handler:int, with one Update after each.
// The tests build their scenes with Build.
using System;
using System.Linq;
using Hexa_Puzzle;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static Transform Canvas;
    public static Text CoinLabel;

    public static void Main(string[] args)
    {
        Build();
        Run(args);
        Console.WriteLine("coins: " + CoinLabel.text);
        Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
        Console.WriteLine("under Canvas: " + (Canvas
            ? string.Join(", ", Enumerable.Range(0, Canvas.childCount).Select(i => Canvas.GetChild(i).gameObject.name))
            : "(unloaded)"));
    }

    /// <summary>Runs Start and one Update, then each click with one Update after it.</summary>
    public static void Run(params string[] clicks)
    {
        Frame("Start");
        Frame("Update");
        foreach (string click in clicks)
        {
            Click(click);
            Frame("Update");
        }
    }

    /// <summary>
    /// Opens the scene and builds its objects, Sound first so that its Awake loads the settings;
    /// the level select gets that many pages of 20 cells.
    /// </summary>
    public static void Build(int pages = 2)
    {
        SceneManager.LoadScene("Menu");
        Canvas = new GameObject("Canvas").transform;
        GameObject sound = new GameObject("Sound");
        sound.AddComponent<AudioSource>();
        sound.AddComponent<Sound>().buttonClip = new AudioClip { name = "button" };

        new GameObject("Menu").AddComponent<ButtonEliminate>();
        BallanceHint coinBar = new GameObject("CoinBar").AddComponent<BallanceHint>();
        coinBar.CoinLabel = CoinLabel = Child(coinBar.gameObject, "CoinLabel").AddComponent<Text>();
        coinBar.Parent = Canvas;
        new GameObject("RateIt").AddComponent<GameRate>();

        RegisterPage register = new GameObject("RegisterPage").AddComponent<RegisterPage>();
        for (int i = 1; i <= 7; i++)
        {
            Child(Child(register.gameObject, "day" + i), "highlight").SetActive(false);
            Child(register.gameObject, "sign" + i);
        }
        register.Success = Child(register.gameObject, "Success");
        register.Success.AddComponent<Animator>();
        register.Success.SetActive(false);

        SelectLevelController select = new GameObject("SelectLevel").AddComponent<SelectLevelController>();
        select.worldText = Child(select.gameObject, "WorldText").AddComponent<Text>();
        select.scroll = Child(select.gameObject, "Scroll").AddComponent<SnapScrollRect>();
        select.scroll.content = Child(select.scroll.gameObject, "Content").transform;
        Sprite pass = new Sprite { name = "pass" };
        Sprite current = new Sprite { name = "current" };
        Sprite locked = new Sprite { name = "locked" };
        for (int page = 0; page < pages; page++)
        {
            GameObject pageObject = Child(select.scroll.content.gameObject, "Page" + (page + 1));
            for (int cell = 1; cell <= 20; cell++)
            {
                GameObject level = Child(pageObject, "Level" + (page * 20 + cell));
                level.AddComponent<Image>();
                level.AddComponent<Button>();
                ButtonLevel button = level.AddComponent<ButtonLevel>();
                button.levelText = Child(level, "Number").AddComponent<Text>();
                button.pass = pass;
                button.current = current;
                button.locked = locked;
            }
        }
    }

    /// <summary>Sends the message to every active object, as the player's frame does.</summary>
    public static void Frame(string message)
    {
        foreach (GameObject g in UnityEngine.Object.FindObjectsOfType<GameObject>())
            g.SendMessage(message);
    }

    /// <summary>Object.Handler[:int]; a Button that is not interactable takes no click.</summary>
    private static void Click(string click)
    {
        string[] parts = click.Split('.', ':');
        GameObject target = GameObject.Find(parts[0]);
        if (!target)
        {
            Debug.Log("Player: no active " + parts[0]);
            return;
        }
        Button button = target.GetComponent<Button>();
        if (button && !button.interactable)
            return;
        if (parts.Length > 2)
            target.SendMessage(parts[1], int.Parse(parts[2]));
        else
            target.SendMessage(parts[1]);
    }

    private static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        child.transform.parent = parent.transform;
        return child;
    }
}
