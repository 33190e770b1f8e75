using UnityEngine;
using System.IO;

public class Test : MonoBehaviour {
	public int[,] Matran = new int[Data._linkMatrixChallenges.Split('/').Length,4];
	
	public string pathMatrix;
	public FileInfo source;
	StreamReader reader;
	
	public string[][] dataPairs ;
	float lasttime;
	// Use this for initialization
	void Start () {
		ReadMatrix ();
		ReadContent ();
	}

	public void ReadMatrix() {
		// Entries are split by '/' and fields by '*'. Matran has a row for each entry, so fewer
		// than four fields or a non-number throws.
		string[] entries = Data._linkMatrixChallenges.Split ('/'); 
		dataPairs = new string[entries.Length][];
		int j = 0;
		foreach (string entry in entries) {
			dataPairs [j++] = entry.Split ('*');
		}
		for (int i = 0; i < dataPairs.GetLength(0); i++) {
			for(int k = 0; k < 4; k++){
				Matran [i,k] = int.Parse (dataPairs [i] [k]);
			}
		}
	}

	
	public void ReadContent() {
		TextAsset informationData = (TextAsset) Resources.Load("Content", typeof(TextAsset));
		// This needs a Resources asset named "Content" containing at least one '.'.
		string[] sentences = informationData.text.Split('.');
		print(sentences[1]);
	}
	
	// Update is called once per frame
	void Update () {
		print (Matran.GetLength (1));
		
		print (dataPairs [0] [0]);
	}
	

	
	void OnGUI(){
		// && short-circuits, so the button is drawn only when Matran[0,0] is 1.
		if (Matran[0,0] == 1 && GUI.Button (new Rect (10,10,150,100), "dc r")) {
		}

	}
}
