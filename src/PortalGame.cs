/*
 * Sets up a portal level: it resets gravity, spawns a level-end prefab under each object named
 * LevelEnd, and toggles cursor locking on right-click release while drawing a custom cursor.
 */
using UnityEngine;

public class PortalGame : Base {
	GameObject levelEndObject;
	bool cursorLocked = true;
	Texture2D cursor;
	Vector2 mouseOffset = new Vector2(6,9);
	public static PortalGame instance;
	
public override void NewAwake(){
		instance = this;
		Physics.gravity = new Vector3(0, -9.81f, 0);
}
public override void NewStart(){
		GameObject[] allObjects = FindObjectsOfType(typeof(GameObject)) as GameObject[];
		// When several objects match, levelEndObject keeps only the last spawned instance.
		foreach(GameObject go in allObjects){  if (go.name == "LevelEnd"){
				GameObject prefab = Resources.Load("Portal/LevelEnd") as GameObject;
				Transform goTFM = go.transform;
				levelEndObject = Instantiate(prefab, goTFM.position, goTFM.rotation) as GameObject;
				levelEndObject.transform.parent = goTFM;
		}}
		SetupCursor();
}
	
void SetupCursor() {
	 cursor = Resources.Load("Portal/Images/Cursor") as Texture2D;
}
	
void Update() {
	
	if (Input.GetMouseButtonUp(1)) { cursorLocked = !cursorLocked; }
		// This is reapplied every frame so the lock always follows the toggled flag.
		Screen.lockCursor =  cursorLocked;
	
}

void OnGUI() {
	GUIHelper.DrawMouseCenteredTexture(cursor, mouseOffset);
}

void OnApplicationQuit() {
	Screen.lockCursor =  false;
}

}
