using UnityEngine;
using System.Globalization;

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
	/// Takes the text between the first '&gt;' and the next '&lt;'; numbers in the data are read
	/// with a '.' decimal mark, whatever the device's culture.
	/// </summary>
	public static float GetFloatData(string line)
	{
		string strippedLine = StripLineTags(line);
		return float.Parse(strippedLine, CultureInfo.InvariantCulture);
	}

	public static int GetIntData(string line)
	{
		string strippedLine = StripLineTags(line);
		return int.Parse(strippedLine);
	}

	public static Vector2 GetVector2Data(string line)
	{
		string strippedLine = StripLineTags(line);
		// Splits on a single space; a double space yields an empty entry and float.Parse throws on
		// it.
		string[] data = strippedLine.Split(" "[0]);
		return new Vector2(float.Parse(data[0], CultureInfo.InvariantCulture), float.Parse(data[1], CultureInfo.InvariantCulture));
	}

	public static Vector3 GetVector3Data(string line)
	{
		return GetVector3Data(line, " ");
	}

	public static Vector3 GetVector3Data(string line, string separator)
	{
		string strippedLine = StripLineTags(line);
		string[] data = strippedLine.Split(separator[0]);
		return new Vector3(float.Parse(data[0], CultureInfo.InvariantCulture), float.Parse(data[1], CultureInfo.InvariantCulture), float.Parse(data[2], CultureInfo.InvariantCulture));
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
			return new Color(float.Parse(data[0], CultureInfo.InvariantCulture), float.Parse(data[1], CultureInfo.InvariantCulture), float.Parse(data[2], CultureInfo.InvariantCulture));
		else if (data.Length == 4)
			return new Color(float.Parse(data[0], CultureInfo.InvariantCulture), float.Parse(data[1], CultureInfo.InvariantCulture), float.Parse(data[2], CultureInfo.InvariantCulture), float.Parse(data[3], CultureInfo.InvariantCulture));
		else
			return Color.black;
	}

	public static string GetData(string line)
	{
		return StripLineTags(line);
	}

	/// <summary>
	/// Returns the value of the first space-separated token containing the name and an '=', e.g.
	/// "a=b=c" gives "b=c"; a value with spaces is cut at the first space.
	/// </summary>
	public static string ReadVariable(string variable, string line)
	{
		string strippedLine = StripLineTags(line);
		string[] tokens = strippedLine.Split(" "[0]);
		string varValue = string.Empty;

		for (int i = 0; i < tokens.Length; i++)
		{
			string theData = tokens[i];
			// Contains matches substrings, so asking for "id" also matches "uid=3" if it comes
			// first.
			if (theData.Contains(variable))
			{
				string[] data = theData.Split("="[0]);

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
		// Splits on quotes, so names stand in the even entries, outside the quotes, and each value
		// is the entry right after its name.
		string[] data = line.Split("\""[0]);
		string varValue = string.Empty;
		
		for (int i = 0; i < data.Length - 1; i += 2)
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
