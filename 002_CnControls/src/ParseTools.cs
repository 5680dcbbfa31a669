using UnityEngine;

/// <summary>
/// Methods for parsing XML data files.
/// </summary>
/// <description>
/// For example:
/// string testXML = "<level>9</level>";
/// print(ParseTools.GetIntData(testXML));
/// </description>
public class ParseTools : MonoBehaviour
{
	/// <summary>
	/// Takes the text between the first '&gt;' and the next '&lt;'; float.Parse uses the current
	/// culture, so "1.5" may fail where the decimal mark is a comma.
	/// </summary>
	public static float GetFloatData(string line)
	{
		string strippedLine = StripLineTags(line);
		float returnData = float.Parse(strippedLine);
		return returnData;
	}

	public static int GetIntData(string line)
	{
		string strippedLine = StripLineTags(line);
		int returnData = int.Parse(strippedLine);
		return returnData;
	}

	public static Vector2 GetVector2Data(string line)
	{
		string strippedLine = StripLineTags(line);
		// Splits on a single space; a double space yields an empty entry and float.Parse throws on
		// it.
		string[] data = strippedLine.Split(" "[0]);
		Vector2 returnVector = new Vector2(float.Parse(data[0]), float.Parse(data[1]));
		return returnVector;
	}

	public static Vector3 GetVector3Data(string line)
	{
		return GetVector3Data(line, " ");
	}

	public static Vector3 GetVector3Data(string line, string separator)
	{
		string strippedLine = StripLineTags(line);
		string[] data = strippedLine.Split(separator[0]);
		Vector3 returnVector = new Vector3(float.Parse(data[0]), float.Parse(data[1]), float.Parse(data[2]));
		return returnVector;
	}

	public static Color GetColorData(string line)
	{
		return GetColorData(line, " ");
	}
	
	public static Color GetColorData(string line, string separator)
	{
		string strippedLine = StripLineTags(line);
		string[] data = strippedLine.Split(separator[0]);
		
		// Three values give an opaque colour, four include alpha; any other count yields black
		// instead of an error.
		if (data.Length == 3)
			return new Color(float.Parse(data[0]), float.Parse(data[1]), float.Parse(data[2]));
		else if (data.Length == 4)
			return new Color(float.Parse(data[0]), float.Parse(data[1]), float.Parse(data[2]), float.Parse(data[3]));
		else
			return Color.black;
	}

	public static string GetData(string line)
	{
		string returnString = StripLineTags(line);
		return returnString;
	}

	/// <summary>
	/// Returns the value of the first space-separated token containing the name, e.g. "a=b=c" gives
	/// "b=c"; a value with spaces is cut at the first space.
	/// </summary>
	public static string ReadVariable(string variable, string line)
	{
		string strippedLine = StripLineTags(line);
		string[] data = strippedLine.Split(" "[0]);
		string varValue = string.Empty;

		for (int i = 0; i < data.Length; i++)
		{
			string theData = data[i];
			// Contains matches substrings, so asking for "id" also matches "uid=3" if it comes
			// first.
			if (theData.Contains(variable))
			{
				data = theData.Split("="[0]);

				if (data.Length > 2)
				{
					//multiple equal operators
					for (int j = 1; j < data.Length; j++)
					{
						varValue += data[j];
						if (j != data.Length - 1)
							varValue += "="; //we now have to re-enter the equal operators that we parsed out earlier
					}
					return varValue;
				}
				else if (data.Length == 2)
				{
					// only one equal operator
					return data[1];
				}

			}
		}
		
		return string.Empty;
	}
	
	public static string ReadStringVariable(string variable, string line)
	{
		// Splits on quotes, so the value is the entry right after the one holding the name; a name
		// in the last entry reads past the array end.
		string[] data = line.Split("\""[0]);
		string varValue = string.Empty;
		
		for (int i = 0; i < data.Length; i++)
		{
			string theData = data[i];
			// Later matches overwrite earlier ones, so the last occurrence wins.
			if (theData.IndexOf(variable) > -1)
			{
				varValue = data[i+1];
			}
		}
		
		return varValue;
	}

	public static string StripLineTags(string line)
	{
		// A line without '>' is returned whole, so plain values parse as well as tagged ones.
		string[] attributeData = line.Split(">"[0]);
		if (attributeData.Length > 1)
		{
			attributeData = attributeData[1].Split("<"[0]);
		}
		return attributeData[0];
	}
}
