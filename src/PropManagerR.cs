/*
 * Loads item definitions from the props XML resource and tracks which glove, armor and grenade is
 * selected. The constructor parses the XML into allProps and sorts each item into a per-category
 * list or into the single medical, decoy or radar slot. It then calls initProp on the parsed items
 * and restores the three selected indices from PreviewLabs.PlayerPrefs. Each selected index is a
 * position in its category list, matching the prop index set during parsing, and the setters save
 * it at once. EquipProp and IfEquipThisProp pick the index that belongs to a prop's category.
 */
using System;
using System.Collections;
using System.Xml;

using UnityEngine;


public class PropManagerR
{
	/// <summary>
	/// These are the preference keys for the three saved indices; after renaming a key, reads no
	/// longer find the old value and return 0.
	/// </summary>
	public const String PropManagerRCurSelectedGlove = "P.curSelectedGlove";
	public const String PropManagerRCurSelectedArmor = "P.curSelectedArmor";
	public const String PropManagerRCurSelectedGrenade = "P.curSelectedGrenade";
    //ArrayList<PropR>
    private ArrayList allProps = new ArrayList();

    //ArrayList<PropR>
    private ArrayList gloves = new ArrayList();

    //ArrayList<PropR>
    private ArrayList armors = new ArrayList();

    //ArrayList<PropR>
    private ArrayList grenades = new ArrayList();

    /// <summary>
    /// These are placeholders until parsing assigns the matching entry; if the XML has no entry of
    /// that category, initProp runs on this blank instance.
    /// </summary>
    private PropR medical = new PropR();
	private PropR decoy = new PropR();
	private PropR radar = new PropR();
	
	public int curSelectedGlove;
	public int curSelectedArmor;
	public int curSelectedGrenade;
	
	
	public PropManagerR()
	{
		ParsePropsXml();
		
		
		// Initialization comes after parsing, so each prop already has every field read from the
		// XML.
		for(int i=0;i<gloves.Count;i++)
		{
			((PropR)gloves[i]).initProp();
			Debug.Log("Prop index:"+((PropR)gloves[i]).index);
			
			
		}
		
		for(int i=0;i<armors.Count;i++)
		{
			((PropR)armors[i]).initProp();
		}
		
		for(int i=0;i<grenades.Count;i++)
		{
			((PropR)grenades[i]).initProp();
		}


		medical.initProp();
		decoy.initProp();
		radar.initProp();
		Debug.Log("gloves count:"+gloves.Count);
		
		Debug.Log("armors count:"+armors.Count);
		
		Debug.Log("grenades count:"+grenades.Count);
		
		Debug.Log("medical desc:"+medical.getDesc());
		
		Debug.Log("decoy desc:"+decoy.getDesc());
		
		Debug.Log("radar desc:"+radar.getDesc());
		
		// With nothing saved, the default 0 selects the first item of each list; the saved values
		// are later used directly as list positions.
		curSelectedGlove = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedGlove, 0);
		curSelectedArmor = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedArmor, 0);
		curSelectedGrenade = PreviewLabs.PlayerPrefs.GetInt(PropManagerRCurSelectedGrenade, 0);

		Debug.Log("Start curSelectedGlove:"+curSelectedGlove);

	}
	
    //ArrayList<PropR>
    public ArrayList getAllProps()
    {
        return allProps;
    }

    //ArrayList<PropR>
    public ArrayList getGloves()
    {
        return gloves;
    }

    //ArrayList<PropR>
    public ArrayList getArmors()
    {
        return armors;
    }

    //ArrayList<PropR>
    public ArrayList getGrenades()
    {
        return grenades;
    }

    public PropR getMedical()
    {
        return medical;
    }

    public PropR getDecoy()
    {
        return decoy;
    }
	public PropR getRadar(){
		return radar;
	}
	
	
	/// <summary>
	/// Each setter writes the value and flushes at once, so the selection is on disk before the
	/// call returns.
	/// </summary>
	public void setCurSelectedGlove(int  csg)
	{
		curSelectedGlove = csg;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedGlove, csg);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public void setCurSelectedArmor(int  csa)
	{
		curSelectedArmor = csa;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedArmor, csa);
		PreviewLabs.PlayerPrefs.Flush();
	}
	public void setCurSelectedGrenade(int  csg)
	{
		curSelectedGrenade = csg;
		PreviewLabs.PlayerPrefs.SetInt(PropManagerRCurSelectedGrenade, csg);
		PreviewLabs.PlayerPrefs.Flush();
	}
	
	/// <summary>
	/// The saved selection indexes the list directly, so an index past the end makes the ArrayList
	/// indexer throw ArgumentOutOfRangeException.
	/// </summary>
	public int getCurSelectedArmorCount(){
		PropR p =(PropR) armors[curSelectedArmor];
		return p.getCount();
	}
	public PropR getCurSelectedArmor()
	{
		return (PropR)armors[curSelectedArmor];
	}
	
	public int getCurSelectedGlovesCount()
	{
		PropR p = (PropR)gloves[curSelectedGlove];
		return p.getCount();
	}

	public PropR getCurSelectedGloves()
	{
		return (PropR)gloves[curSelectedGlove];
	}
	

	public int getCurSelectedGrenadesCount()
	{
		PropR p =(PropR) grenades[curSelectedGrenade];
		return p.getCount();
	}

	public PropR getCurSelectedGrenades()
	{
		return (PropR)grenades[curSelectedGrenade];
	}
	
	public PropR getGlove(int  index)
    {
        return (PropR)gloves[index];
    }

    public PropR getGrenade(int  index)
    {
        return (PropR)grenades[index];
    }

    public PropR getArmor(int  index)
    {
        return (PropR)armors[index];
    }



    /// <summary>
    /// Only the three categories that have a selection slot get an equip button.
    /// </summary>
    public bool ifNeedEquipBtn(PropR  prop)
    {
        return prop.pc==PropsClassify.Armor 
				|| prop.pc==PropsClassify.Gloves
				|| prop.pc==PropsClassify.Grenade;
    }

    /// <summary>
    /// The prop's position in its category becomes the saved selection; props of any other category
    /// leave everything unchanged.
    /// </summary>
    public void EquipProp(PropR prop)
    {
        PropsClassify pc = prop.pc;
		if(PropsClassify.Armor == pc)
			setCurSelectedArmor(prop.index);
		else if(PropsClassify.Gloves==pc)
			setCurSelectedGlove(prop.index);
		else if(PropsClassify.Grenade==pc)
			setCurSelectedGrenade(prop.index);

    }

    /// <summary>
    /// A prop counts as equipped only while its count is above zero, and in a slotted category it
    /// must also be the selected index. For example, armor with index 2, count 3 and
    /// curSelectedArmor 2 gives true, and the same armor with count 0 gives false.
    /// </summary>
    public bool IfEquipThisProp(PropR prop)
    {
        
        PropsClassify pc = prop.pc;

		if (PropsClassify.Armor == pc)
			return ((curSelectedArmor==prop.index)&&(prop.count>0));
		else if (PropsClassify.Gloves == pc)
			return (curSelectedGlove==prop.index&&(prop.count>0));
		else if (PropsClassify.Grenade == pc)
			return (curSelectedGrenade==prop.index&&(prop.count>0));
		else
			return (prop.count>0);
    }
    
    private void ParsePropsXml()
    {
		// If the asset cannot be found, Resources.Load returns null and reading its text throws.
		TextAsset textAsset = (TextAsset)Resources.Load("props",typeof(TextAsset));
		XmlDocument doc = new XmlDocument();
		// With no resolver, external DTDs and entities named in the XML are not fetched.
		doc.XmlResolver = null;
		doc.LoadXml(textAsset.text);
		// The root must be a props element; each child is one item, and the item's child elements
		// are its fields.
		XmlNode root = doc.SelectSingleNode("props");
		XmlNodeList list = root.ChildNodes;
        foreach (XmlNode xn in list)
        {
            PropR prop = new PropR();
            XmlElement tempElement = (XmlElement)xn;
            XmlNodeList tempList = tempElement.ChildNodes;

            // The prop is added before its fields are read, so every item lands in allProps, even
            // one without a recognized pc.
            allProps.Add(prop);
            foreach (XmlNode field in tempList)
            {

                // Field names are matched exactly, with case counting, and unknown names are
                // skipped.
                if ("name".Equals(field.Name))
                {
                    prop.setName(field.InnerText);
                }
                else if ("pc".Equals(field.Name))
                {
					switch(field.InnerText)
					{
						case "Gloves":
							prop.setPc(PropsClassify.Gloves);
							// The index is the position the prop is about to take, so prop.index
							// and the list position stay equal; for example, the third Gloves
							// entry gets index 2.
							prop.setIndex(gloves.Count);
							gloves.Add(prop);
							break;
						case "Armor":
							prop.setPc(PropsClassify.Armor);
							prop.setIndex(armors.Count);
							armors.Add(prop);
							break;
						case "Medical":
							prop.setPc(PropsClassify.Medical);
							// A later entry of the same category replaces an earlier one, so only
							// the last one is kept.
							medical = prop;
							break;
						case "Grenade":
							prop.setPc(PropsClassify.Grenade);
							prop.setIndex(grenades.Count);
							grenades.Add(prop);
							break;
						case "Decoy":
							prop.setPc(PropsClassify.Decoy);
							decoy = prop;
							break;
						case "Radar":
							prop.setPc(PropsClassify.Radar);
							radar = prop;
							break;
					}
                }
                else if("spriteName".Equals(field.Name))
                {
                    prop.setSpriteName(field.InnerText);
                }
                else if("desc".Equals(field.Name))
                {
                    prop.setDesc(field.InnerText);
                }
                else if("count".Equals(field.Name))
                {
                    // Convert.ToInt32 throws FormatException on text that is not a number, which
                    // aborts the constructor.
                    prop.setCount(Convert.ToInt32(field.InnerText),true);
                }
                else if ("price".Equals(field.Name))
                {
                    prop.setPrice(Convert.ToInt32(field.InnerText));
                }
                else if("power".Equals(field.Name))
                {
                    prop.setPower(Convert.ToInt32(field.InnerText));
                }
                else if("resistance".Equals(field.Name))
				{
					prop.setResistance(Convert.ToInt32(field.InnerText));
				}

            }
        }
    }

	/// <summary>
	/// The object goes to whichever prop is held in decoy at the time, which after construction is
	/// the last parsed Decoy entry or the placeholder.
	/// </summary>
	public void SetDecoyPref(GameObject go)
	{
		decoy.setPref(go);
	}



	

	
}
