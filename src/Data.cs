/*
 * Static helpers that keep int arrays as strings of numbers joined by '*', stored and read through
 * ReadWriteFileText under a key name. BuyCircleByCoin uses saveToFile to create its shop record,
 * ReadData to load it and SaveData to write it back.
 */
using UnityEngine;
using System;
using System.IO.IsolatedStorage;

public class Data
{
    public Data()
	{
	}

	public static string _LinkShopDiamons = "ShopDiamons.txt";
    public static string _LinkChallenges = "Challenges.txt";
    public static string _LinkData = "1*0*3*5/1*0*0*10/1*0*0*15/1*0*0*20/1*0*0*30";
    public static string _linkMatrixChallenges = "1*0*0*5/0*0*0*5/1*0*0*10/0*0*0*10/1*0*0*20/0*0*0*15/1*0*0*30/0*0*0*20";
    public static void saveToFile(string link,int leng)
    {
        string data=string.Empty;
        // Writes leng zeros with '*' between them and none after the last; leng 3 gives "0*0*0".
        for (int i = 0; i < leng; i++)
        {
            if (i == leng-1)
            {
                data +=0+ string.Empty;
            }
            else
            {
                data +=0+"*";
            }
        }
        ReadWriteFileText.SaveStringToPrefab(link, data);
    }
    public static int[] ReadData(string link)
    {
        string data = ReadWriteFileText.GetStringFromPrefab(link);
        int[] values = new int[8];
        // An empty stored string yields eight zeros; otherwise the array gets one entry per field,
        // so its length follows the stored text, and Int32.Parse throws on a field that is not a
        // number.
        if (data != String.Empty)
        {
            string[] fields = data.Split('*');
            values = new int[fields.Length];
            for (int i = 0; i < fields.Length; i++)
            {
                values[i] = Int32.Parse(fields[i]);
            }
            return values;
        }
        return values;
    }

    public static void SaveData(string link,int[] content)
    {
        string data=string.Empty;
        for (int i = 0; i < content.Length; i++)
        {
            if (i == content.Length-1)
            {
                data += content[i] + string.Empty;
            }
            else
            {
                data += content[i] + "*";
            }
        }
        ReadWriteFileText.SaveStringToPrefab(link, data);
    }
    public static void SaveData(string link, string content)
    {
        ReadWriteFileText.SaveStringToPrefab(link, content);
    }
}
