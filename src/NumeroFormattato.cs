//hackerato malissimo
using UnityEngine;

public class NumeroFormattato : MonoBehaviour
{
	
	/// <summary>
	/// Shortens a digit string by its length, from 4 to 12 characters; other lengths are returned
	/// unchanged, and null throws. Each result is no longer than its input and shorter than any
	/// length tested after it, so a rewritten string is never matched again.
	/// </summary>
	public static string FormattaNumero (string displayValue)
	{
		//thousand
		if (displayValue.Length == 4)
		{
			// "1234" becomes "1k23"; trailing digits are cut, not rounded.
			displayValue = displayValue[0] + "k" + displayValue[1] + displayValue[2];
		} 
		if (displayValue.Length == 5)
		{
			displayValue = displayValue.Substring(0,2) + "k" + displayValue[2] + displayValue[3];
		} 
		if (displayValue.Length == 6)
		{
			displayValue = displayValue.Substring(0,3) + "k" + displayValue[3] + displayValue[4];
		}
		//milion
		if (displayValue.Length == 7)
		{
			// "1234567" becomes "1M23k".
			displayValue = displayValue[0] + "M" + displayValue.Substring(1,2) + "k";
		}
		if (displayValue.Length == 8)
		{
			displayValue = displayValue.Substring(0,2) + "M" + displayValue.Substring(2,2) + "k";
		}
		if (displayValue.Length == 9)
		{
			displayValue = displayValue.Substring(0,3) + "M" + displayValue.Substring(3,2) + "k";
		}
		//bilion
		if (displayValue.Length == 10)
		{
			// "1234567890" becomes "1B234M".
			displayValue = displayValue[0] + "B" + displayValue.Substring(1,3) + "M";
		}
		if (displayValue.Length == 11)
		{
			displayValue = displayValue.Substring(0,2) + "B" + displayValue.Substring(2,3) + "M";
		}
		if (displayValue.Length == 12)
		{
			displayValue = displayValue.Substring(0,3) + "B" + displayValue.Substring(3,3) + "M";
		}

		return displayValue;
	}
}
