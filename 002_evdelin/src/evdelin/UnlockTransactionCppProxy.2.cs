namespace evdelin;

internal partial class UnlockTransactionCppProxy
{
	public void Release()
	{
	}
}
