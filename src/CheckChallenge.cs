using UnityEngine;

public class CheckChallenge : MonoBehaviour {
    // One row a challenge: mode (1 lights passed, 0 gems collected), done, progress, target.
    int[][] challenges;
	// Use this for initialization
	void Start () 
    {
        string data = ReadWriteFileText.GetStringFromPrefab(Data._LinkChallenges);
        if (data == string.Empty)
        {
            data = Data._linkMatrixChallenges;
        }
        string[] entries = data.Split('/');
        challenges = new int[entries.Length][];
        for (int i = 0; i < entries.Length; i++)
        {
            string[] fields = entries[i].Split('*');
            challenges[i] = new int[4];
            for (int k = 0; k < 4; k++)
            {
                challenges[i][k] = int.Parse(fields[k]);
            }
        }
	}
    /// <summary>
    /// The mode of the first challenge not done, -1 when all are done.
    /// </summary>
    public int GetMode()
    {
        for (int i = 0; i < challenges.Length; i++)
        {
            if (challenges[i][1] == 0)
            {
                return challenges[i][0];
            }
        }
        return -1;
    }
    /// <summary>
    /// Adds n to the current challenge's progress, marks it done at its target and keeps all of them.
    /// </summary>
    public void SaveTxt(int n)
    {
        for (int i = 0; i < challenges.Length; i++)
        {
            if (challenges[i][1] == 0)
            {
                challenges[i][2] += n;
                if (challenges[i][2] >= challenges[i][3])
                {
                    challenges[i][1] = 1;
                }
                break;
            }
        }
        string data = string.Empty;
        for (int i = 0; i < challenges.Length; i++)
        {
            data += (i == 0 ? string.Empty : "/") + string.Join("*", challenges[i]);
        }
        Data.SaveData(Data._LinkChallenges, data);
    }
}
