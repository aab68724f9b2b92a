/*
 * Runs a seven-day sign-in page. On open, saved dates decide whether today's claim is open, and
 * the current day's slot is marked. Progress is kept in PlayerPrefs (RegisterLastDate,
 * FirstRegisterDate, RegisterNum), and SharedConfig.IsRegister records whether today is claimed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;

public class RegisterPage : MonoBehaviour {

    public GameObject Success;

    // Use this for initialization
    void Start()
    {

        string nowDate = System.DateTime.Now.ToString("yyyyMMdd");
        string lastDate = PlayerPrefs.GetString("RegisterLastDate");
        Debug.Log("NowDate=" + nowDate+",lastdate"+lastDate);
        // yyyyMMdd strings sort in date order, so this runs only on the first open of a later day
        // and reopens the claim.
        if (String.Compare(nowDate, lastDate) > 0)
        {
            popStar.Config.SharedConfig.IsRegister =0;

            string firstDate = PlayerPrefs.GetString("FirstRegisterDate");
           
           
            TimeSpan sinceFirst = System.DateTime.Now- System.DateTime.ParseExact(firstDate, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
            int days = sinceFirst.Days;
            // Whole days since the first sign-in: 14 days gives 14 % 7 == 0 and restarts at day1,
            // while 9 days keeps the saved slot.
            if (days % 7 == 0)
            {
                GameObject.Find("day1").transform.GetChild(0).gameObject.SetActive(true);
                PlayerPrefs.SetInt("RegisterNum", 1);

            }
            PlayerPrefs.SetString("RegisterLastDate", nowDate);

           



        }
      

        if(popStar.Config.SharedConfig.IsRegister==0)
        {
            int index = PlayerPrefs.GetInt("RegisterNum");
            Debug.Log("index=" + index);
            // Activates the first child of the day object numbered by RegisterNum, marking the
            // slot to claim.
            GameObject.Find("day" + index).transform.GetChild(0).gameObject.SetActive(true);
        }
    }

    public void Register(int i)
    {

        GameObject g = GameObject.Find("sign" + i);
       
        Sound.instance.PlayButton(Sound.Button.Default);
        Destroy(g,0.5f);
        Success.SetActive(true);
        Success.GetComponent<Animator>().Play("success");

        Destroy(Success,1.5f);
        // Any i outside 1 to 7 still sets IsRegister here but matches no branch below, so it pays
        // nothing.
        popStar.Config.SharedConfig.IsRegister = 1;
        if(i==1)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 2);
        }
        if (i == 2)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 3);
        }
        if (i == 3)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 4);
        }
        if (i == 4)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 5);
        }
        if (i== 5)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 6);
        }
        if (i == 6)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            PlayerPrefs.SetInt("RegisterNum", 7);
        }
        if (i == 7)
        {
            popStar.Config.SharedConfig.MyCoin += 300;
            // Day 7 pays like the rest but wraps RegisterNum back to 1.
            PlayerPrefs.SetInt("RegisterNum", 1);
        }
    }

    public void goBack()
    {
        StartCoroutine(close());
    }
    /// <summary>
    /// Waits 0.2 seconds, then destroys the whole page object.
    /// </summary>
    IEnumerator close()
    {
        yield return new WaitForSeconds(0.2f);
        Destroy(this.gameObject);
    }
}
