using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Handles reward and purchase results by running the one-shot callbacks stored in GameInterface,
/// and unlocks weapons for owned items.
/// </summary>
public class GameImp : GameInterface
{
	public enum RewardItem
	{
		WpRecommend = 0, //发现好枪
		Next = 1,        //进入下一关
		Revive = 2,      //复活
		GetX5Coins = 3,  //免费领取X5金币
		TryGun = 4,		//免费试用武器
	}
	
	public const string AK47 = "ak47";
	public const string MP5 = "mp5";
	public const string Groza = "groza";
	public const string AWP = "awp";
	public const string M249 = "m249";
	public const string BLT = "blt";
	public const string M4A1 = "m4a1";
	public const string RemoveAds = "removeads";

	private static Dictionary<string, int> ca;
	
	public override void Reward(string rewardItem)
	{
		// The branch is chosen by the shared fr value: 0 to 4 only run rewardAction, while any
		// other value, such as the initial -1, first adds 2000 coins and shows a message.
		switch (fr)
		{
		case (int)RewardItem.WpRecommend:
		case (int)RewardItem.Next:
		case (int)RewardItem.Revive:
		case (int)RewardItem.GetX5Coins:
		case (int)RewardItem.TryGun:
			if(rewardAction != null)
			{
				rewardAction();
				// Cleared after one call so a later reward cannot run the same callback twice.
				rewardAction = null;
			}
			break;
		default:
			PlayerRManager.player.setCoins(PlayerRManager.player.coins + 2000);
			ShowMessage.msg.showMsg("Got 2000 Coins.");
			if(rewardAction != null)
			{
				rewardAction();
				rewardAction = null;
			}
			break;
		}
	}

	public override void Pay(string payItem)
	{
		if(payItem != null)
		{
			// Only the listed product ids run payAction; an unknown id leaves the callback stored
			// for a later purchase.
			switch (payItem)
			{
			case AK47:
			case MP5:
			case Groza:
			case AWP:
			case M4A1:
			case M249:
			case BLT:
			case RemoveAds:
				if(payAction != null)
				{
					payAction();
					payAction = null;
				}
				break;
			default:
				break;
			}
		}
	}
	public override void Payed(string pId)
	{
		// A confirmed purchase takes the same path as Pay.
		Pay(pId);
	}
	public override void Owed(string owedItem)
	{
		// Each id maps to a weapon slot index; AWP uses 4 and M4A1 uses 3, so the slots do not
		// follow the order of the constants.
		switch (owedItem)
		{
		case AK47:
			GameR.weaponManager.GetWeapon(0).setActive(true, false);
			break;
		case MP5:
			GameR.weaponManager.GetWeapon(1).setActive(true, false);
			break;
		case Groza:
			GameR.weaponManager.GetWeapon(2).setActive(true, false);
			break;
		case AWP:
			GameR.weaponManager.GetWeapon(4).setActive(true, false);
			break;
		case M4A1:
			GameR.weaponManager.GetWeapon(3).setActive(true, false);
			break;
		case M249:
			GameR.weaponManager.GetWeapon(5).setActive(true, false);
			break;
		case BLT:
			GameR.weaponManager.GetWeapon(6).setActive(true, false);
			break;
		default:
			break;
		}
	}
}
