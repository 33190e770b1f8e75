/*
 * Acts as a shop button for one circle skin, paid for in gems stored under "Diamons1". Start hides
 * the owned look. On first run it writes an eight-slot zero record under the shop key; otherwise
 * it calls HasActive, which switches each "Dia" item whose slot holds 1 to its owned look. Click
 * buys through Process while the Deactive look shows; once owned, it just stores level under
 * "Circle" and loads InGame. A purchase reads the gem total, takes needCoin off, stores the
 * choice, marks slot level in the shop record and writes the new total, in that order.
 */
using UnityEngine;

public class BuyCircleByCoin : MonoBehaviour
{
    private int Diamons;
    private int currenDiamons;
    [SerializeField]
    public int needCoin;
    [SerializeField]
    public int level;
    int[] content;
    private string dataShopDiamons;
    private GameObject hand;
    //Active
    public GameObject Active;
    //Deactive
    public GameObject Deactive;
    // Use this for initialization
    void Start()
    {
        Active.SetActive(false);
        if (!PlayerPrefs.HasKey("SaveDataShopCoin2"))
        {
            saveToFile();

        }
        else
        {
            HasActive();
        } 
              
    }
    public void Click()
    {
        if (Deactive.activeSelf)
        {
            Process();
        }
        else
        {
            PlayerPrefs.SetInt("Circle", level);
            PlayerPrefs.Save();
            Application.LoadLevel("InGame");
        }
    }
    void CheckDiamons()
    {
        if(PlayerPrefs.HasKey("Diamons1"))
        {
            currenDiamons = PlayerPrefs.GetInt("Diamons1");
            print(currenDiamons);
        }
        else
        {
            print("Buy Faild");
        }
    }
    void Process()
    {
        // If "Diamons1" is missing, currenDiamons keeps its earlier value, 0 on a fresh object, so
        // any positive price sends the player to the Shop scene. Example: 10 gems and needCoin 8
        // leave 2 saved.
        CheckDiamons();
        if (currenDiamons >= needCoin)
        {
            print("Buy success");
            currenDiamons -= needCoin;
            SetLv();
            SetActive();
            SaveData();
            SaveDiamon(currenDiamons);
            Application.LoadLevel("InGame");
        }
        else 
        {
            Application.LoadLevel("Shop");
        }
    }
    void SetLv()
    {
        PlayerPrefs.SetInt("Circle", level);
        PlayerPrefs.Save();
    }
    void SetActive()
    {
        Active.SetActive(true);
        Deactive.SetActive(false);
    }
    public void saveToFile()
    {
        //diamons
        Data.saveToFile(Data._LinkShopDiamons,8);
        PlayerPrefs.SetInt("SaveDataShopCoin2", 1);
        PlayerPrefs.Save();
    }
    void HasActive()
    {
        content = Data.ReadData(Data._LinkShopDiamons);
        for (int i = 0; i < content.Length; i++)
        {
            if (content[i] == 1)
            {
                hand = GameObject.Find("Dia" + i);
                hand.transform.FindChild("DeActive").active=false;
                hand.transform.FindChild("Active").active=true;
            }
        }
    }
    void SaveData()
    {
        content = Data.ReadData(Data._LinkShopDiamons);
        // The slot marked as owned is the skin's level, the one HasActive shows as "Dia" plus i.
        content[level] = 1;
        Data.SaveData(Data._LinkShopDiamons, content);
    }
    void SaveDiamon(int _Diamons)
    {
        PlayerPrefs.SetInt("Diamons1", _Diamons);
        PlayerPrefs.Save();
    }
}
