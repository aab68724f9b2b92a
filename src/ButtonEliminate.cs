/*
 * Button handlers for a game-selection menu. Each Go method that starts a game plays the default
 * button sound when a Sound instance exists, then starts a coroutine that waits 0.3 seconds, logs
 * an analytics page and loads a scene asynchronously. The eliminate, register and store handlers
 * instead instantiate a prefab under the object named Canvas. The static gameMode is how
 * GoShapes1010 passes its mode on to the scene it loads.
 */
using Hexa_Puzzle;
using System.Collections;
using System.Collections.Generic;
using TheNextFlow.UnityPlugins;
using Umeng;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ButtonEliminate : MonoBehaviour
{
    /// <summary>
    /// This is static so it outlives this component when MainScene replaces the current scene. Only
    /// the values 1 and 2 get an analytics page here.
    /// </summary>
    public static int gameMode;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GoEliminate()
    {

        // The sound call is guarded by this check, so the panel still opens when no Sound instance
        // exists.
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        GameObject panel = Instantiate(Resources.Load("Prefabs/EliminateMode")) as GameObject;
        panel.name = "EliminateMode";
        // This throws a null reference if no active object named Canvas exists in the scene.
        panel.transform.parent = GameObject.Find("Canvas").transform;
        panel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        panel.transform.localPosition = new Vector3(0, 0, 1);
    }

    public void GoPopstar()
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        StartCoroutine(PopstarGame());
    }

    /// <summary>
    /// The load is delayed by 0.3 seconds of scaled time. WaitForSeconds follows Time.timeScale, so
    /// a zero timescale would stall it.
    /// </summary>
    IEnumerator PopstarGame()
    {
        yield return new WaitForSeconds(0.3f);
        Umeng.Analytics.PageBegin("PopstarGame");
        SceneManager.LoadSceneAsync("PopStar");
    }

    public void GoTetris()
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        StartCoroutine(TetrisGame());
    }

    IEnumerator TetrisGame()
    {
        yield return new WaitForSeconds(0.3f);
        Umeng.Analytics.PageBegin("TetrisGame");
        SceneManager.LoadSceneAsync("Tetris");
    }

    public void GoShapes1010(int mode)
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        // The mode must be set before the coroutine starts, because EliminateGame reads gameMode
        // only after its delay.
        ButtonEliminate.gameMode = mode;
        StartCoroutine(EliminateGame());
    }

    IEnumerator EliminateGame()
    {
        yield return new WaitForSeconds(0.3f);
        // Any mode other than 1 or 2 logs no page event but still loads MainScene.
        if (gameMode == 1)
        {
            Umeng.Analytics.PageBegin("HexaEliminateGame");
        }
        else if (gameMode == 2)
        {
            Umeng.Analytics.PageBegin("Game1010");
        }
        SceneManager.LoadSceneAsync("MainScene");
    }

    public void GoHexShapes()
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        StartCoroutine(HexShapeGame());
    }

    IEnumerator HexShapeGame()
    {
        yield return new WaitForSeconds(0.3f);
        Umeng.Analytics.PageBegin("HexShapeGame");
        SceneManager.LoadSceneAsync("SelectWorld");
    }

    public void GoDrawLine()
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        StartCoroutine(DrawLineGame());
    }

    IEnumerator DrawLineGame()
    {
        yield return new WaitForSeconds(0.3f);
        Umeng.Analytics.PageBegin("DrawLineGame");
        SceneManager.LoadSceneAsync("Missions");
    }

    public void GoUnrollBall()
    {
        if (Sound.instance)
        {
            Sound.instance.PlayButton(Sound.Button.Default);
        }
        StartCoroutine(UnrollBallGame());
    }

    IEnumerator UnrollBallGame()
    {
        yield return new WaitForSeconds(0.3f);
        Umeng.Analytics.PageBegin("UnrollBallGame");
        SceneManager.LoadSceneAsync("Homeball");
    }

    /// <summary>
    /// Destroys the GameObject holding this component after 0.2 seconds. Any other coroutine still
    /// running on it stops with it.
    /// </summary>
    public void closeEliminate()
    {
        StartCoroutine(close());
    }

    IEnumerator close()
    {
        yield return new WaitForSeconds(0.2f);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// This opens at once, unlike the store, which waits 0.3 seconds first. The analytics event is
    /// sent before the prefab loads.
    /// </summary>
    public void GoRegister()
    {
        Umeng.Analytics.Event("RegisterPage");
        GameObject panel = Instantiate(Resources.Load("Prefabs/RegisterPage")) as GameObject;
        panel.name = "RegisterPage";
        panel.transform.parent = GameObject.Find("Canvas").transform;
        panel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        panel.transform.localPosition = new Vector3(0, 0, 1);
    }

    public void GoStore()
    {
        StartCoroutine(DoStore());
    }

    IEnumerator DoStore()
    {
        yield return new WaitForSeconds(0.3f);

        Umeng.Analytics.Event("StorePage");
        GameObject panel = Instantiate(Resources.Load("Prefabs/StorePage")) as GameObject;
        panel.name = "StorePage";
        // This is the same setup as in BallanceHint, except that the parent is found by name
        // instead of being set in the inspector.
        panel.transform.parent = GameObject.Find("Canvas").transform;
        panel.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        panel.transform.localPosition = new Vector3(0, 0, 1);
    }
}
