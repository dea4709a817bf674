/*
 * Builds platform-specific file paths and reads, writes or downloads whole files as byte arrays.
 * DownloadFile is a coroutine, so a MonoBehaviour must start it, and it writes to disk only when
 * the request finishes without error.
 */
using System.Collections;
using System.IO;
using UnityEngine;


public class FileManager  {
	public FileManager()
	{
	}
	#region "Public method"
	
	public string PathForFile(string filename)
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer )
		{
			string dataPath = Application.persistentDataPath;
			// On iPhone the last five characters and then the last path segment are cut off before
			// "Documents" and the file name are appended.
			string appFolder = dataPath.Substring(0, dataPath.Length - 5);
			//Append subString to index of get the app folder.
			appFolder = appFolder.Substring(0, appFolder.LastIndexOf('/'));
			//return full specific DirectoryPath
			return Path.Combine(Path.Combine(appFolder, "Documents" ), filename);
		}else if(Application.platform == RuntimePlatform.Android )
		{
			string dataPath = Application.persistentDataPath;
			// Drops the last segment, so "/x/app/files" becomes "/x/app" and the result is
			// "/x/app/" plus the file name.
			dataPath = dataPath.Substring(0, dataPath.LastIndexOf('/'));
			return Path.Combine(dataPath , filename);
		}
		else
		{	
			string dataPath = Application.dataPath;
			dataPath = dataPath.Substring(0, dataPath.LastIndexOf('/'));
			return Path.Combine(dataPath , filename);
		}


	}

	public void SaveNativeFile(byte[] bytes, string path)
	{
		// FileMode.Create replaces any file already at this path.
		FileStream newFile = new FileStream(path, FileMode.Create);

		newFile.Write( bytes, 0, bytes.Length);
		newFile.Flush();
		newFile.Close();
	}

	public byte[] ReadFile(string filePath )
	{
		Debug.Log("ReadFile");
		FileStream sourceFile = new FileStream(filePath, FileMode.Open, FileAccess.Read);
		sourceFile.Seek(0, SeekOrigin.Begin);
		byte[] bytes = new byte[sourceFile.Length];
		sourceFile.Read(bytes, 0, bytes.Length);
		sourceFile.Close();
		
		return bytes;
	}
	#endregion
	
	public IEnumerator DownloadFile(string url, string filePath)
	{
		WWW www = new WWW(url);
		
		//yield 等待 WWW 讀取完後繼續執行
		yield return www;
		
		//判斷是否成功完成
		if(www.isDone && string.IsNullOrEmpty(www.error))
		{
			FileInfo fileInfo;
			Stream  sw;
			
			var bytes = www.bytes;
			fileInfo = new FileInfo(filePath);
			sw = fileInfo.Create();
			sw.Write(bytes, 0, bytes.Length);
			sw.Close();
			sw.Dispose();
			// Set only after the file is written; a failed request writes nothing and leaves this
			// flag unchanged.
			AdsWL.bUpdateImageToBtn = true;
		}
		www.Dispose();
	}	
}
