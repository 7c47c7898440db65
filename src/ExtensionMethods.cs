/*
 * Extension helpers for the UI. Localized TextMeshPro labels take the current font and a pack
 * material from LanguageWizard before their text is set, and IMGUI styles draw only during
 * repaint. Lists gain insert, duplicate and move operations: inserts build a blank element, and
 * Duplicate uses CloneObject, a reflective shallow copy. Rect helpers inset rectangles, string
 * helpers convert between spaced, title, camel and Pascal casing, and Transform helpers restore
 * identity values. No state is shared between the methods.
 */
using System;
using UnityEngine;
using TMPro;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;

#region LanguageExtensions

public static class ExtensionMethods {

	#region LanguageExtension

	public static void UpdateText(this TextMeshProUGUI label, string text, int MaterialId = 0) {
		label.font = LanguageWizard.CurrentFont;
		label.fontMaterial = LanguageWizard.MaterialPack.GetMaterial(MaterialId);
		label.text = text;
	}

	public static void UpdateText(this TMP_InputField label, string text, int MaterialId = 0) {
		if (label.fontAsset != LanguageWizard.CurrentFont) {
			label.SetGlobalFontAsset(LanguageWizard.CurrentFont);
		}

		label.text = text;
	}

	/// <summary>
	/// IMGUI runs OnGUI for layout, input and repaint events, and drawing only has a visible effect
	/// during EventType.Repaint, so the other passes skip the call.
	/// </summary>
	public static void Draw(this GUIStyle guiStyle, Rect rect) {
		if (Event.current.type == EventType.Repaint) {
			guiStyle.Draw(rect, false, false, false, false);
		}
	}

	#endregion

	#region List
	public static void InsertAbove(this System.Collections.IList list, int index) {
		list.Insert(index, NewElementOfList(list));
	}

	public static void InsertBelow(this System.Collections.IList list, int index) {
		list.Insert(index + 1, NewElementOfList(list));
	}

	/// <summary>
	/// CloneObject is shallow, so reference fields of the copy point at the same objects as the
	/// original; the copy goes right after the original.
	/// </summary>
	public static void Duplicate(this System.Collections.IList list, int index) {
		object obj = list[index];
		object copy = obj.CloneObject();
		list.Insert(index + 1, copy);
	}

	/// <summary>
	/// For a List&lt;T&gt;, GetElementType returns null because only arrays have an element type.
	/// So List&lt;string&gt; is caught by the explicit check, and other lists create their generic
	/// argument through its parameterless constructor. A known element type without such a
	/// constructor logs an error and returns null.
	/// </summary>
	public static object NewElementOfList(System.Collections.IList list) {
		Type elementType = list.GetType().GetElementType();

		if (elementType == typeof(string) || list is List<string>) {
			return string.Empty;
		} if (elementType != null && elementType.GetConstructor(Type.EmptyTypes) == null) {
			Debug.LogError("Cannot add element. Type " + elementType.ToString() + " has no default constructor. Implement a default constructor or implement your own add behaviour.");
		} else if (list.GetType().GetGenericArguments()[0] != null) {
			return Activator.CreateInstance(list.GetType().GetGenericArguments()[0]);
		} else if (elementType != null) {
			return Activator.CreateInstance(elementType);
		} else {
			Debug.LogError("Cannot add element of type Null.");
		}
		return null;
	}

	#endregion

	#region List<>;
	/// <summary>
	/// Swaps with the previous element, so [a, b, c].MoveUp(2) gives [a, c, b]; at index 0 nothing
	/// changes. index must be valid, since list[index] is read before the bounds check.
	/// </summary>
	public static void MoveUp<T>(this List<T> list, int index) {
		T obj = list[index];

		if (index - 1 >= 0) {
			T adjacentObj = list[index - 1];
			list[index] = adjacentObj;
			list[index - 1] = obj;
		}
	}

	public static void MoveDown<T>(this List<T> list, int index) {
		T obj = list[index];

		if (index + 1 < list.Count) {
			T adjacentObj = list[index + 1];
			list[index] = adjacentObj;
			list[index + 1] = obj;
		}
	}

	public static void InsertAbove<T>(this List<T> list, int index) {
		var _list = (System.Collections.IList)list;

		_list.Insert(index, NewElementOfList(_list));
	}

	/// <summary>
	/// Builds the element from the single generic argument: strings start empty, and other types
	/// come from Activator.CreateInstance, which yields the default value for value types.
	/// </summary>
	public static void InsertBelow<T>(this List<T> list, int index) {
		var _list = (System.Collections.IList)list;

		Type elementType = _list.GetType().GetGenericArguments().Single();
		var newElement = elementType == typeof(string) ? string.Empty : Activator.CreateInstance(elementType);

		_list.Insert(index + 1, newElement);
	}

	public static void Duplicate<T>(this System.Collections.Generic.List<T> list, int index) {
		var _list = (System.Collections.IList)list;
		object obj = list[index];
		object copy = obj.CloneObject();
		_list.Insert(index + 1, copy);
	}

	#endregion
	
	#region Rect Methods

	/// <summary>
	/// Insets every side by ammount: (0, 0, 100, 50).Expand(5) gives (5, 5, 90, 40), and a negative
	/// ammount grows the rectangle instead.
	/// </summary>
	public static Rect Expand(this Rect rect, float ammount) {
		Vector2 resPos = rect.position + Vector2.one * ammount;
		Vector2 resSize = rect.size - Vector2.one * ammount * 2f;
		Rect res = new Rect(resPos, resSize);
		return res;
	}

	/// <summary>
	/// dir scales the inset per axis, so Expand(5, Vector2.right) on (0, 0, 100, 50) gives (5, 0,
	/// 90, 50).
	/// </summary>
	public static Rect Expand(this Rect rect, float ammount, Vector2 dir) {
		Vector2 resPos = rect.position + dir * ammount;
		Vector2 resSize = rect.size - dir * ammount * 2f;
		Rect res = new Rect(resPos, resSize);
		return res;
	}

	/// <summary>
	/// offset moves the position back along dir without touching the size: Expand(5, Vector2.right,
	/// 2) on (0, 0, 100, 50) gives (3, 0, 90, 50).
	/// </summary>
	public static Rect Expand(this Rect rect, float ammount, Vector2 dir, float offset) {
		Vector2 resPos = rect.position + dir * ammount - offset * dir;
		Vector2 resSize = rect.size - dir * ammount * 2f;
		Rect res = new Rect(resPos, resSize);
		return res;
	}

	public static Rect HorizontalExpand(this Rect rect, float ammount) {
		Vector2 resPos = rect.position + Vector2.right * ammount;
		Vector2 resSize = rect.size - Vector2.right * ammount * 2f;
		Rect res = new Rect(resPos, resSize);
		return res;
	}

	public static Rect VerticalExpand(this Rect rect, float ammount) {
		Vector2 resPos = rect.position + Vector2.up * ammount;
		Vector2 resSize = rect.size - Vector2.up * ammount * 2f;
		Rect res = new Rect(resPos, resSize);
		return res;
	}

	#endregion

	#region String

	/// <summary>
	/// Puts a space before each uppercase character except the first, so MyValueX becomes My Value
	/// X.
	/// </summary>
	public static string SplitByCapital(this string value) {
		string res = string.Empty;
		for (int i = 0; i < value.Length; i++) {
			char c = value[i];
			if (char.IsUpper(c) && i != 0)
				res += " ";
			res += c;
		}

		return res;
	}

	/// <summary>
	/// Adds a space after a lowercase letter followed by an uppercase letter or digit, and after a
	/// digit followed by an uppercase letter. The last character compares against itself, so no
	/// trailing space appears. For example, playerHealth2Max becomes Player Health 2 Max.
	/// </summary>
	public static string ToTitleCase(this string value) {
		if (value == string.Empty)
			return string.Empty;

		char[] chars = value.ToCharArray();
		List<char> l = new List<char>();
		l.Add(char.ToUpper(chars[0]));

		for (int i = 1; i < chars.Length; i++) {
			char currentChar = chars[i];
			char nextChar = chars[(i < chars.Length - 1) ? i + 1 : i];
			l.Add(currentChar);
			if (char.IsNumber(currentChar) && char.IsUpper(nextChar)) {
				l.Add(' ');
			} else if(char.IsLower(currentChar)) {
				if (char.IsUpper(nextChar) || char.IsNumber(nextChar)) {
					l.Add(' ');
				}
			}
		}

		return new string(l.ToArray());
	}

	public static string ToCamelCase(this string value) {
		if (value == string.Empty)
			return string.Empty;

		char[] chars = value.ToCharArray();
		List<char> l = new List<char>();
		l.Add(char.ToLower(chars[0]));
		for (int i = 1; i < chars.Length; i++) {
			l.Add(chars[i]);
		}
		return new string(l.ToArray());
	}
	
	/// <summary>
	/// After title casing and lowercasing, inserts a space right before every digit, so consecutive
	/// digits are split apart.
	/// </summary>
	public static string ToTitleLowerCase(this string value) {
		value = value.ToTitleCase();
		value = value.ToLower();
		char[] chars = value.ToCharArray();
		List<char> l = new List<char>();
		for (int i = 0; i < chars.Length; i++ ) {
			char currentChar = chars[i];
			l.Add(currentChar);
			if (char.IsNumber(currentChar)) {
				l.Insert(l.Count - 1, ' ');
			}
		}

		return new string(l.ToArray());
	}

	/// <summary>
	/// Uppercases the first character and each character after a space, and drops the spaces, so
	/// player health becomes PlayerHealth. value needs at least one character.
	/// </summary>
	public static string ToPascalCase(this string value) {
		List<char> l = new List<char>();
		l.Add(char.ToUpper(value[0]));
		for (int i = 1; i < value.Length; i++) {
			char currentChar = value[i];
			if (value[i - 1] == ' ') {
				l.Add(char.ToUpper(currentChar));
			} else if (currentChar != ' ') {
				l.Add(currentChar);
			}
		}
		return new string(l.ToArray());
	}
	#endregion

	#region Generic Methods

	/// <summary>
	/// uses reflection to clone any object
	/// </summary>
	public static T CloneObject<T>(this T obj) where T : class {
		if (obj == null)
			return null;

		// MemberwiseClone is protected on object, so it is reached through reflection; it copies
		// the runtime type's fields shallowly.
		MethodInfo memberwiseClone = obj.GetType().GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		if (memberwiseClone != null) 
			return (T)memberwiseClone.Invoke(obj, null);
		else
			return null;
	}

	#endregion

	#region Transform Methods

	/// <summary>
	/// Transform has no settable world scale, so the scale reset stays local.
	/// </summary>
	public static void GlobalReset(this Transform transform) {
		transform.position = Vector3.zero;
		transform.rotation = Quaternion.Euler(Vector3.zero);
		transform.localScale = Vector3.one;
 	}
	
	public static void LocalReset(this Transform transform) {
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.Euler(Vector3.zero);
		transform.localScale = Vector3.one;
	}

	#endregion
}

#endregion
