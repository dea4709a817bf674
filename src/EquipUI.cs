/*
 * Runs an equipment screen with five prop categories (gloves, armor, medical, grenade, decoy) and
 * two weapon slots. Button clicks reach EuipeBtnResponse, which reads the clicked name from
 * BtnClick.btnname and either switches the current category in pc or acts on a row. Rows are
 * identified by their parent's "FrameN" name. The list is rebuilt by cloning the propItemTran
 * template into propItemsArray, and the old clones are destroyed on every rebuild. After each
 * category switch, buy or equip that goes through, both ShowEquipItemOrList and ShowEquiped run,
 * so the list and the equipped slots stay in step.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// װ
/// </summary>
public class EquipUI : MonoBehaviour {

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it is null whenever no instance is alive.
	/// </summary>
	public static EquipUI	equipUIScript		;

	public GameObject 		equipObj;
	/// <summary>
	/// Template row; it is kept inactive and is never shown itself, only cloned.
	/// </summary>
	public Transform		propItemTran;			//списyӸö
	/// <summary>
	/// Indexed 0 to 6 by ShowEquiped as gloves, armor, medical, grenade, decoy, main gun and sub
	/// gun. Each entry needs a "prop" child, and entries 0 to 4 also need a "Label" child.
	/// </summary>
	public Transform[]		equipProps;				//װõ
	/// <summary>
	/// Holds the Transforms of the cloned rows so that the next rebuild can destroy them.
	/// </summary>
	public ArrayList		propItemsArray = new ArrayList();

	/// <summary>
	/// Current category; it chooses which list is drawn and how Buy and Equip interpret a row
	/// index.
	/// </summary>
	private PropsClassify	pc = PropsClassify.Gloves;


	private void Awake () {
		equipUIScript = this;
	}

	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// 水Ŧ
	/// </summary>
	public void EuipeBtnResponse() {
		// Compared by exact string equality; a name matching no branch makes the call do nothing.
		string btnname = BtnClick.btnname;

		if ( btnname.Equals("0Glove")) {
			//水
			pc = PropsClassify.Gloves;
			ShowEquipItemOrList();
		} else if ( btnname.Equals("1Bulletproof")) {
			pc = PropsClassify.Armor;
			ShowEquipItemOrList();
		} else if ( btnname.Equals("2Item1")) {
			//ҩƷ
			pc = PropsClassify.Medical;
			ShowEquipItemOrList();
		} else if ( btnname.Equals("3Item2")) {
			pc = PropsClassify.Grenade;
			ShowEquipItemOrList();
		} else if ( btnname.Equals("4Item3")) {
			pc = PropsClassify.Decoy;
			ShowEquipItemOrList();
		} else if ( btnname.Equals("ButtonBuy")) {
			// Recovers the row index from the parent's name, for example "Frame3" gives 3.
			// int.Parse throws if anything other than digits remains after "Frame" is removed.
			int index = int.Parse(UIButton.current.transform.parent.name.Replace("Frame",string.Empty ) );
			switch ( pc ) {
			case PropsClassify.Gloves:
				PropR glove = GameR.propManager.getGlove(index);
				// Count and equip change only when Shop.Buy returns a positive value. The item
				// then gains one unit and is equipped, and both views are redrawn.
				if ( Shop.Buy(1, glove.price) > 0 ) {
					glove.setCount(glove.count + 1, false);
					GameR.propManager.EquipProp(glove);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			case PropsClassify.Armor:
				PropR armor = GameR.propManager.getArmor(index);
				if ( Shop.Buy(1,armor.price) > 0 ) {
					armor.setCount(armor.count + 1, false);
					GameR.propManager.EquipProp(armor);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			case PropsClassify.Medical:
				// Medical and decoy are single items, so the parsed index is not used and no
				// EquipProp call is made.
				PropR medical = GameR.propManager.getMedical();
				if ( Shop.Buy(1, medical.price) > 0 ) {
					medical.setCount(medical.count + 1, false);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			case PropsClassify.Grenade:
				PropR grenade = GameR.propManager.getGrenade(index);
				if ( Shop.Buy(1, grenade.price) > 0 ) {
					grenade.setCount(grenade.count + 1, false);
					GameR.propManager.EquipProp(grenade);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			case PropsClassify.Decoy:
				PropR decoy = GameR.propManager.getDecoy();
				if ( Shop.Buy(1,decoy.price) > 0 ) {
					decoy.setCount(decoy.count + 1, false);
					ShowEquipItemOrList();
					ShowEquiped();
				}
				break;
			}
		} else if ( btnname.Equals("ButtonEquip")) {
			//װ
			int index = int.Parse(UIButton.current.transform.parent.name.Replace("Frame", string.Empty ) );
			// Medical and decoy have no case here, so an equip click in those categories changes
			// nothing.
			switch ( pc ) {
			case PropsClassify.Gloves:
				PropR glove = GameR.propManager.getGlove(index);
				GameR.propManager.EquipProp(glove);
				ShowEquipItemOrList();
				ShowEquiped();
				break;
			case PropsClassify.Armor:
				PropR armor = GameR.propManager.getArmor(index);
				GameR.propManager.EquipProp(armor);
				ShowEquipItemOrList();
				ShowEquiped();
				break;
			case PropsClassify.Grenade:
				PropR grenade = GameR.propManager.getGrenade(index);
				GameR.propManager.EquipProp(grenade);
				ShowEquipItemOrList();
				ShowEquiped();
				break;
			}
		} else if ( btnname.Equals("5MainWeapon")) {
			//·ʾӦ
			AESWComm.aeswComm.ShowWeapon( QWPType.MAINGUN );
		} else if ( btnname.Equals("6SubWeapon")) {
			AESWComm.aeswComm.ShowWeapon( QWPType.SUBGUN );
		}
	}

	/// <summary>
	/// Hiding only deactivates the root and leaves the cloned rows in place. Showing redraws for
	/// the pc kept from before.
	/// </summary>
	public void ShowEquip(bool bShow) {
		if ( bShow ) {
			equipObj.SetActive(true);
			ShowEquipItemOrList();
			ShowEquiped();
		} else {
			equipObj.SetActive(false);
		}
	}

	public void ShowEquip(PropsClassify pc) {
		// The parameter shadows the field, so this.pc is needed to store it.
		this.pc = pc;
		equipObj.SetActive(true);
		ShowEquipItemOrList();
		ShowEquiped();
	}

	/// <summary>
	/// ʾеװߵ
	/// </summary>
	public void ShowEquipItemOrList() {
		// Gloves, armor and grenades are drawn as lists, while medical and decoy are drawn as one
		// row.
		switch( pc ) {
		case PropsClassify.Gloves:
			ShowEquipItemList( GameR.propManager.getGloves() );
			break;
		case PropsClassify.Armor:
			ShowEquipItemList( GameR.propManager.getArmors() );
			break;
		case PropsClassify.Medical:
			ShowEquipItem ( GameR.propManager.getMedical() );
			break;
		case PropsClassify.Grenade:
			ShowEquipItemList( GameR.propManager.getGrenades() );
			break;
		case PropsClassify.Decoy:
			ShowEquipItem  ( GameR.propManager.getDecoy() );
			break;
		}
	}

	/// <summary>
	/// ʾеbagListϢ
	/// </summary>
	public void ShowEquipItemList( ArrayList props) {
		//ɾ֮ǰɵ
		foreach ( Transform go in propItemsArray) {
			UnityEngine.Object.DestroyObject( go.gameObject );
		}
		propItemsArray.Clear();
		
		for (int i=0; i<props.Count; i++) {
			PropR prop = (PropR)props[i];
			
			//½
			propItemTran.gameObject.SetActive(false);
			Transform propT = GameObject.Instantiate(propItemTran, propItemTran.position, propItemTran.rotation) as Transform;
			propT.parent = propItemTran.parent;
			Vector3 v = propItemTran.localPosition;
			// Rows are stacked 100 units apart downward: with the template at y=50, row 2 sits at
			// y=-150.
			v.y = v.y - i * 100;
			propT.localPosition = v;
			propT.localScale = propItemTran.localScale;
			propT.gameObject.SetActive(true);
			
			UISprite sprite = propT.Find("Mine").GetComponent<UISprite>();
			sprite.spriteName = prop.spriteName;
			
			UILabel label 	= propT.Find("Num").GetComponent<UILabel>();
			// The label shows GameStringR.QTY followed by the current count.
			label.text 		= string.Empty + GameStringR.QTY + prop.getCount();
			
			label 			= propT.Find("Title").GetComponent<UILabel>();
			label.text	    = string.Empty + prop.name;
			
			label 			= propT.Find("desc").GetComponent<UILabel>();
			label.text	    = string.Empty + prop.desc;

			label 			= propT.Find("price").GetComponent<UILabel>();
			label.text	    = string.Empty + prop.price;

			label 			= propT.Find("buycount").GetComponent<UILabel>();
			label.text		= "X" + 5 + "\r\nBuy";

			label 			= propT.Find("equip").GetComponent<UILabel>();
			// The label text depends on whether propManager reports this prop as equipped.
			if ( GameR.propManager.IfEquipThisProp( prop ) ) {
				label.text		= "Equiped";
			} else {
				label.text		= "Equip";
			}

			
			// This name is what EuipeBtnResponse strips to find the row index, so it must match
			// the position in props.
			propT.name = "Frame" + i;
			
			propItemsArray.Add( propT );
		}
	}

	public void ShowEquipItem( PropR prop ) {
		//ɾ֮ǰɵ
		foreach ( Transform go in propItemsArray) {
			UnityEngine.Object.DestroyObject( go.gameObject );
		}
		propItemsArray.Clear();

		//½
		propItemTran.gameObject.SetActive(false);
		Transform propT = GameObject.Instantiate(propItemTran, propItemTran.position, propItemTran.rotation) as Transform;
		propT.parent = propItemTran.parent;
		Vector3 v = propItemTran.localPosition;
		// The single row sits at the template position and is named Frame0, so a Buy click on it
		// parses to index 0.
		v.y = v.y - 0 * 100;
		propT.localPosition = v;
		propT.localScale = propItemTran.localScale;
		propT.gameObject.SetActive(true);
		
		UISprite sprite = propT.Find("Mine").GetComponent<UISprite>();
		sprite.spriteName = prop.spriteName;
		
		UILabel label 	= propT.Find("Num").GetComponent<UILabel>();
		label.text 		= string.Empty + GameStringR.QTY + prop.getCount();
		
		label 			= propT.Find("Title").GetComponent<UILabel>();
		label.text	    = string.Empty + prop.name;
		
		label 			= propT.Find("desc").GetComponent<UILabel>();
		label.text	    = string.Empty + prop.desc;
		
		label 			= propT.Find("price").GetComponent<UILabel>();
		label.text	    = string.Empty + prop.price;
		
		label 			= propT.Find("buycount").GetComponent<UILabel>();
		label.text		= "X" + 5 + "\r\nBuy";
		
		label 			= propT.Find("equip").GetComponent<UILabel>();
		if ( GameR.propManager.IfEquipThisProp( prop ) ) {
			label.text		= "Equiped";
		} else {
			label.text		= "Equip";
		}
		
		
		propT.name = "Frame" + 0;
		
		propItemsArray.Add( propT );
	}

	/// <summary>
	/// ʾѾװľ
	/// </summary>
	public void ShowEquiped() {
		// Slots 0 to 4 show the item sprite when its count is above zero, and otherwise hide the
		// sprite and show the Label child.
		PropR prop = GameR.propManager.getCurSelectedGloves();
		UISprite sprite = equipProps[0].Find("prop").GetComponent<UISprite>();
		UILabel label = equipProps[0].Find("Label").GetComponent<UILabel>();
		if ( prop.count > 0) {
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		} else {
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}

		prop = GameR.propManager.getCurSelectedArmor();
		sprite = equipProps[1].Find("prop").GetComponent<UISprite>();
		label = equipProps[1].Find("Label").GetComponent<UILabel>();
		if ( prop.count > 0 ) {
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		} else {	
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}
		
		prop = GameR.propManager.getMedical();
		sprite = equipProps[2].Find("prop").GetComponent<UISprite>();
		label = equipProps[2].Find("Label").GetComponent<UILabel>();
		if ( prop.count > 0 ) {
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		} else {	
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}

		prop = GameR.propManager.getCurSelectedGrenades();
		sprite = equipProps[3].Find("prop").GetComponent<UISprite>();
		label = equipProps[3].Find("Label").GetComponent<UILabel>();
		if ( prop.count > 0 ) {
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		} else {	
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}

		prop = GameR.propManager.getDecoy();
		sprite = equipProps[4].Find("prop").GetComponent<UISprite>();
		label = equipProps[4].Find("Label").GetComponent<UILabel>();
		if ( prop.count > 0 ) {
			label.gameObject.SetActive(false);
			sprite.gameObject.SetActive(true);
			sprite.spriteName = prop.spriteName;
		} else {	
			label.gameObject.SetActive(true);
			sprite.gameObject.SetActive(false);
		}

		// The weapon slots always show the currently selected gun's sprite, with no count check
		// and no label toggle.
		WeaponR weapon = GameR.weaponManager.GetWeapon( GameR.weaponManager.getCurSelectedMainGun() );
		sprite =  equipProps[5].Find("prop").GetComponent<UISprite>();
		sprite.spriteName = weapon.spriteName;

		weapon = GameR.weaponManager.GetWeapon( GameR.weaponManager.getCurSelectedSubGun() );
		sprite =  equipProps[6].Find("prop").GetComponent<UISprite>();
		sprite.spriteName = weapon.spriteName;
		
	}


	void OnDestroy() {
		// Clearing the static reference stops other scripts from reaching a destroyed instance
		// through equipUIScript.
		equipUIScript = null;
		print("Weapon UI Destroy");
	}
}
