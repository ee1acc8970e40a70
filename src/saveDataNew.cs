/*
 * Saves and restores the stored best score as a small text file, and sends that file's text to or
 * from a cloud save through the Android bridge. saveGameState writes the file, reads it back whole
 * and passes the text to the activity under the name "BreakfastTest"; OnLoad only requests the
 * load. The answer arrives through adtest's static fields, which Update polls each frame. Text
 * containing the "#SaveScore#" marker replaces the local file and is then parsed back into
 * PlayerPrefs.
 */
using UnityEngine;
using System;
using System.IO;

public class saveDataNew : MonoBehaviour {

	public string fileBytes;
	public string filePath;
	
	
	
	public string fileNameLocal = "GameData";
	public string fileExt = ".txt";
	
	// Use this for initialization
	void Start () {
		// All file paths are built from this value, so the save and load methods depend on Start
		// having run.
		filePath = Application.persistentDataPath + "/";
	}
	

	
	void Update () {
		if (adtest.onloadReturned)
		{
			// The flag is cleared before handling so the same load is processed only once.
			adtest.onloadReturned = false ;
			Debug.Log ("on load data return......" + adtest.loadedstring);
			if(adtest.loadedstring == null )
			{
				print("file does not exist");
			}else{
				print ("file exists");
				// Text without the marker is ignored, and the local file is left as it was.
				if(adtest.loadedstring.Contains("#SaveScore#")){
					
					print("file contain,,,,,");
					// The order matters: the file is overwritten with the cloud text before the
					// reader parses it.
					saveclouddata();
					ReadGameDataLocally_island1 ();
				}
				
			}
		}
	}


	private void saveclouddata()
	{
		Debug.Log ("gamelogic_engine.loadedstring,,,,," + adtest.loadedstring);
		// WriteAllText replaces any existing file.
		System.IO.File.WriteAllText(filePath + fileNameLocal + fileExt, adtest.loadedstring); 
		Debug.Log("in save cloud");
	}

	private void getFile(){
		fileBytes = File.ReadAllText (filePath + fileNameLocal + fileExt);
		 Debug.Log("filebytes    "+fileBytes);
	}

	bool CheckLocalSaveFile(){
		bool localSaveExists = System.IO.File.Exists( filePath + fileNameLocal + fileExt);
		Debug.Log("localSaveExists"+localSaveExists);
		return localSaveExists;
	}
	
	public void saveGameState()
	{ 
		Debug.Log ("SAVEgAMESTAT");
		savegameLocally_island1 ();
		getFile();
		Debug.Log ("SAVEgAMESTAT.... after,,,,," + fileBytes);
		using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity")) 
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
			{
				// Passes the whole file text as the save body; the null and "saveData" arguments
				// go to the activity unchanged.
				jo.Call("saveGameState","BreakfastTest",fileBytes,null,"saveData");
			}
		}
	}
	
	public void OnLoad()
	{
		Debug.Log ("in onload method");
		using(AndroidJavaClass jc=new AndroidJavaClass("com.games.apps.main.MainPanelActivity"))
		{
			using(AndroidJavaObject jo=jc.GetStatic<AndroidJavaObject>("ctx")) 
			{
				jo.Call("loadGameState","BreakfastTest");
			}
		}
		Debug.Log ("in onload method1");
	}

		public void savegameLocally_island1()
	{
		Debug.Log ("data saved");
		// The StreamWriter truncates the file; with a score of 110 it ends up holding three lines:
		// the marker, 110 and "#end#".
		StreamWriter SavingLocal = new StreamWriter(filePath + fileNameLocal + fileExt);
		SavingLocal.WriteLine("#SaveScore#");
		SavingLocal.WriteLine(PlayerPrefs.GetInt("ShowHighestScore" ,0));
		SavingLocal.WriteLine("#end#");
		SavingLocal.Flush();
		SavingLocal.Close();
	}

	public void ReadGameDataLocally_island1 ()
	{
		Debug.Log ("in read 1");
		using StreamReader loadinglocal = new StreamReader(filePath + fileNameLocal + fileExt);  //Give path to the saved file
		string loadedline = string.Empty;
		Debug.Log (loadedline);
		// Skips lines until the marker line, so it expects the format written by
		// savegameLocally_island1.
		while((loadedline) != "#SaveScore#")
		{
			loadedline = loadinglocal.ReadLine();
			Debug.Log (",,,   " + loadedline);
		}
		// Every line up to "#end#" or the end of the file is parsed as the score, the last one
		// winning; a non-numeric line throws in Convert.ToInt32, and the reader is still closed.
		while((loadedline = loadinglocal.ReadLine()) != "#end#" && loadedline != null)
		{
			Debug.Log (loadedline);
			PlayerPrefs.SetInt("ShowHighestScore", Convert.ToInt32(loadedline));
		}
		loadinglocal.Close();
	}
}
