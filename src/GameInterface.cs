using System;

/// <summary>
/// Static hub holding the active instance, the reward selector fr and one-shot reward and pay
/// callbacks; its virtual handlers do nothing unless overridden.
/// </summary>
public class GameInterface
{
	public static GameInterface gameInterface;
	public static int fr = -1;
	public static Action rewardAction;
	public static Action payAction;

	public void SetInterface(GameInterface instance)
	{
		gameInterface = instance;
	}
	
	public virtual void Reward(string rewardItem)
	{
	}
	public virtual void Pay(string pId)
	{
	}
	
	public virtual void Payed(string pId)
	{
	}
	
	public virtual void Owed(string owedItem)
	{
	}
}
