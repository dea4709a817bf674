using LitJson;

/// <summary>
/// The ad server's reply: its result code, message and data.
/// </summary>
public class RMD
{
	/// <summary>
	/// -1 until a reply sets it, so a reply that fails to parse never reads as success (0).
	/// </summary>
	public int rc = -1;
	public string msg;
	public JsonData data;

	public void setRc(int rc)
	{
		this.rc = rc;
	}

	public void setMsg(string msg)
	{
		this.msg = msg;
	}

	public void setData(JsonData data)
	{
		this.data = data;
	}
}
