// A plain stand-in for NGUI's UILabel, a UI widget that is not rebuilt here: it holds its text and
// draws nothing.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}
