// Stand-in for 2D Toolkit's text mesh: a component that holds its text and draws nothing.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}
