/*
 * Asks a server for a list of promoted games and ad settings, parses the reply and stores the
 * result in static fields. getAds is a coroutine and must be run through StartCoroutine: it posts
 * JSON describing the app, waits for the reply and hands the text to getAdsRet. That method wraps
 * the reply in an RMD through getRMD and copies its rc into ret. Only when rc is 0 does it parse
 * the data string as XML into gameWLManager, write it to WL.wat and start the image download
 * through LcAds. All results live in statics, so every instance shares them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using LitJson;
using System.Text;

public class AdsWL {
	/// <summary>
	/// Sent as the Test parameter; string concatenation turns it into True or False.
	/// </summary>
	public static bool bTest = false;
	public static string Server = "http://api.adserver.example/wl/adswl";

	public static string session = null;
	
	/// <summary>
	/// Set to -1 at the start of each getAds; a network error leaves it there, otherwise it takes
	/// the reply's rc.
	/// </summary>
	public static int ret = -1;
	private void Reset()
	{
		ret = -1;
	}

	public static RMD rmd = null;
	/// <summary>
	/// Fills a fresh RMD from the JSON fields rc, msg and data and also stores it in the static
	/// rmd; a parse error or a missing field is swallowed, keeping only the fields set before the
	/// failure.
	/// </summary>
	private RMD getRMD(string postRet){
		rmd = new RMD ();
		try{
			Debug.Log(postRet);
			JsonData jd = JsonMapper.ToObject (postRet);
			rmd.setRc(int.Parse(jd["rc"].ToString()));
			rmd.setMsg(jd["msg"].ToString());
			rmd.setData(jd["data"]);
		}catch(System.Exception){

		}
		return rmd;
	}

	public static GameWLManager gameWLManager = new GameWLManager ();
	/* 取广告列表 */
	public IEnumerator  getAds () {
		Reset ();
		// AdsWLVersion carries gameWLManager.id, which ParseAdsXml updates from the id element of
		// an earlier reply; orientation is portrait when the width is not greater than the height,
		// so a square screen reports portrait.
		Hashtable paramsHashtable = new Hashtable (){
			{"ServerVersion","1"},{"AppVersion","1"},{"ApiLevel","16"},{"PackageName",GameLc.packageName},{"Language",Application.systemLanguage},
			{"Platform","Android"},{"AdsWLVersion",""+gameWLManager.id},{"Test",""+bTest},{"orientation",""+(Screen.width<=Screen.height?"portrait":"landscape")}
		};

		string str_params = JsonMapper.ToJson (paramsHashtable);
		byte[] post_data = System.Text.Encoding.UTF8.GetBytes (str_params);

		WWW www_instance = new WWW (Server, post_data);
		
		// Suspends the coroutine until the request finishes.
		yield return www_instance;
		
		if (www_instance.error != null) {
			Debug.Log(www_instance.error);
		} else {
			getAdsRet (www_instance.text);
		}
	}
	
	private void getAdsRet(string postRet){
		try{
			rmd = getRMD(postRet);
			Debug.Log(rmd.rc);
			Debug.Log(rmd.msg);
			Debug.Log(rmd.data);
			ret = rmd.rc;
			if(rmd.rc==0){
				string wlText = rmd.data.ToString();

				// Parsing runs before the save, so a reply whose XML throws is neither written to
				// WL.wat nor followed by the image download; the outer catch swallows the error.
				ParseAdsXml(wlText);
				FileManager wfm = new FileManager ();
				// Written with the platform default encoding rather than the UTF-8 used for the
				// request.
				wfm.SaveNativeFile (Encoding.Default.GetBytes (wlText), wfm.PathForFile ("WL.wat"));
				LcAds.lcAds.DownloadImg();
			}
		}catch(System.Exception){
			
		}
	}

	public  void ParseAdsXml (string text) {
		
		XmlDocument domobj = new XmlDocument ();
		// With no resolver the document does not fetch external DTDs or entities.
		domobj.XmlResolver = null;
		
		domobj.LoadXml (text);
		
		// The root element must be named game; otherwise gameNode is null, the loop throws and the
		// catch in getAdsRet ends the parse.
		XmlNode gameNode = domobj.SelectSingleNode ("game");
		foreach (XmlNode childNode in gameNode.ChildNodes) {
			if ("id".Equals (childNode.Name)) {
				Debug.Log(childNode.InnerText);
				gameWLManager.id = int.Parse(childNode.InnerText);
			}else if("admobbannerid".Equals(childNode.Name)){
				Debug.Log(childNode.InnerText);
			}else if("admobfullid".Equals(childNode.Name)){
				Debug.Log(childNode.InnerText);
			}else if("unityid".Equals(childNode.Name)){
				Debug.Log(childNode.InnerText);
			}else if("chartboostappid".Equals(childNode.Name)){
				Debug.Log(childNode.InnerText);
			}else if("chartboostappsign".Equals(childNode.Name)){
				Debug.Log(childNode.InnerText);
			}else if("MenuShowPos".Equals(childNode.Name)){
				try{
					// Reads an x,y pair: "10, 20" gives x 10 and y 20 after trimming. Parts after
					// the second are ignored, and a non-number throws into the catch, keeping
					// whatever was assigned before it.
					string[] strs = childNode.InnerText.Split(new char[]{','});
					for (int i = 0; i < strs.Length; i++) {
						if(i==0){
							gameWLManager.menuShowPos.x = int.Parse(strs[i].Trim());
						}else if(i==1){
							gameWLManager.menuShowPos.y = int.Parse(strs[i].Trim());
						}
					}
					Debug.Log(gameWLManager.menuShowPos);
				}catch(System.Exception){
					
				}
			}else if("StoreShowPos".Equals(childNode.Name)){
				try{
					// Same x,y format as MenuShowPos.
					string[] strs = childNode.InnerText.Split(new char[]{','});
					for (int i = 0; i < strs.Length; i++) {
						if(i==0){
							gameWLManager.storeShowPos.x = int.Parse(strs[i].Trim());
						}else if(i==1){
							gameWLManager.storeShowPos.y = int.Parse(strs[i].Trim());
						}
					}
					Debug.Log(gameWLManager.storeShowPos);
				}catch(System.Exception){
					
				}
			}else if("PlayShowPos".Equals(childNode.Name)){
				try{
					// Same x,y format as MenuShowPos.
					string[] strs = childNode.InnerText.Split(new char[]{','});
					for (int i = 0; i < strs.Length; i++) {
						if(i==0){
							gameWLManager.playShowPos.x = int.Parse(strs[i].Trim());
						}else if(i==1){
							gameWLManager.playShowPos.y = int.Parse(strs[i].Trim());
						}
					}
					Debug.Log(gameWLManager.playShowPos);
				}catch(System.Exception){
					
				}
			}else if("ExitShowPos".Equals(childNode.Name)){
				try{
					// Same x,y format as MenuShowPos.
					string[] strs = childNode.InnerText.Split(new char[]{','});
					for (int i = 0; i < strs.Length; i++) {
						if(i==0){
							gameWLManager.exitShowPos.x = int.Parse(strs[i].Trim());
						}else if(i==1){
							gameWLManager.exitShowPos.y = int.Parse(strs[i].Trim());
						}
					}
					Debug.Log(gameWLManager.exitShowPos);
				}catch(System.Exception){
					
				}
			}else if ("ads".Equals (childNode.Name)) {

				// Only ad children count; each one becomes a new GameWL passed to addGameWL even
				// when fields are missing or fail to parse, leaving those fields unset by this
				// code.
				foreach (XmlNode ad in childNode) {
					if("ad".Equals(ad.Name)){
						GameWL gameWL = new GameWL();
						
						foreach(XmlNode field in ad){
							if("adtype".Equals(field.Name)){
								try{
									gameWL.adtype = int.Parse(field.InnerText);
									Debug.Log(gameWL.bMenuShow);
								}catch(System.Exception){
									
								}
							}else if ("name".Equals (field.Name)) {
								gameWL.name = field.InnerText;
								Debug.Log (gameWL.name);
							}else if ("package".Equals (field.Name)) {
								gameWL.package = field.InnerText;
								Debug.Log (gameWL.package);
							}else if("img".Equals(field.Name)){
								gameWL.img = field.InnerText;
								Debug.Log(gameWL.img);
							}else if("filename".Equals(field.Name)){
								gameWL.filename = field.InnerText;
								Debug.Log(gameWL.filename);
							}else if("MenuShow".Equals(field.Name)){
								try{
									gameWL.bMenuShow = bool.Parse(field.InnerText);
									Debug.Log(gameWL.bMenuShow);
								}catch(System.Exception){
									
								}
							}else if("StoreShow".Equals(field.Name)){
								try{
									gameWL.bStoreShow = bool.Parse(field.InnerText);
									Debug.Log(gameWL.bStoreShow);
								}catch(System.Exception){
									
								}
							}else if("PlayShow".Equals(field.Name)){
								try{
									gameWL.bPlayShow = bool.Parse(field.InnerText);
									Debug.Log(gameWL.bPlayShow);
								}catch(System.Exception){
									
								}
							}else if("ExitShow".Equals(field.Name)){
								try{
									gameWL.bExitShow = bool.Parse(field.InnerText);
									Debug.Log(gameWL.bExitShow);
								}catch(System.Exception){
									
								}
							}else if("showinterval".Equals(field.Name)){
								try{
									gameWL.showinterval = int.Parse(field.InnerText);
									Debug.Log(gameWL.bExitShow);
								}catch(System.Exception){
									
								}
							}else if("showcount".Equals(field.Name)){
								try{
									gameWL.showcount = int.Parse(field.InnerText);
									Debug.Log(gameWL.showcount);
								}catch(System.Exception){
									
								}
							}
						}

						gameWLManager.addGameWL(gameWL);
					}
				}

			}
		}
	}

	public static bool bUpdateImageToBtn = false;
}
