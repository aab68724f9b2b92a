/*
 * Shows the player's coin balance and opens the coin store. The label is copied from the shared
 * config on start and again every frame, so it follows any change to the balance. GoStore spawns
 * the store panel after a short delay when in-app purchase is supported, and otherwise shows a
 * native alert whose language depends on the IsChinese flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TheNextFlow.UnityPlugins;

public class BallanceHint : MonoBehaviour
{
    public UnityEngine.UI.Text CoinLabel;
    public Transform Parent;

    // Start is called before the first frame update
    void Start()
    {
        CoinLabel.text = popStar.Config.SharedConfig.MyCoin.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        // The label is rewritten every frame rather than on change, so no event wiring is needed
        // to keep it current.
        CoinLabel.text = popStar.Config.SharedConfig.MyCoin.ToString();
    }

    public void GoStore()
    {
        if (popStar.Config.SharedConfig.IsSupportIAP)
        {
            StartCoroutine(DoStore());
        }
        else if (popStar.Config.SharedConfig.IsChinese)
        {
            MobileNativePopups.OpenAlertDialog("购买金币", "暂不支持购买金币，您可以签到、游戏通关来获取金币。", "知道了", () =>
            {
            });
        }
        else
        {

            MobileNativePopups.OpenAlertDialog("Not available now.", "Buying coins is not supported in your region now", "OK", () => {
            });

        }
    }

    IEnumerator DoStore()
    {
        yield return new WaitForSeconds(0.3f);

        Umeng.Analytics.Event("StorePage");
        GameObject panel = Instantiate(Resources.Load("Prefabs/StorePage")) as GameObject;
        panel.name = "StorePage";
        // The panel goes under the Parent set in the inspector, is scaled to 0.9 and is placed at
        // z 1 in local space.
        panel.transform.parent = Parent;
        panel.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
        panel.transform.localPosition = new Vector3(0, 0, 1);
    }
}
