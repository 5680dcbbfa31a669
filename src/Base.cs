using UnityEngine;

public class Base : MonoBehaviour {
	
	[HideInInspector]
	public GameObject thisGO;
	[HideInInspector]
	public Transform thisTFM;
	[HideInInspector]
	public Renderer thisRenderer;
	
	public static GameObject mainPlayer;
	public static Transform mainPlayerTFM;
	public static Camera mainCamera;
	public static GameObject mainCameraGO;
	public static Transform mainCameraTFM;
	public static bool guiEnabled = true;
	
	/// <summary>
	/// Awake fills the per-object caches and the shared static player and camera references before
	/// NewAwake runs, so overrides can use them.
	/// </summary>
	void Awake () {
		
		thisGO = gameObject;
		thisTFM = transform;
		thisRenderer = GetComponent<Renderer>();
		
		GetMainCamera();
		GetMainPlayer();
		
		NewAwake();
	}
	
	public virtual void NewAwake () {
		// override this in derived classes for Awake functionality
	}
	
	/// <summary>
	/// NewStart always runs before GameStart.
	/// </summary>
	void Start () {
		
		NewStart();
		
		GameStart();
	}
	
	public virtual void NewStart () {
		// override this in derived classes for Start functionality
	}
	
	public virtual void GameStart () {
		// stub for derived class
	}
	
	/// <summary>
	/// If no object is tagged Player, mainPlayer becomes null but mainPlayerTFM keeps its earlier
	/// value.
	/// </summary>
	public void GetMainPlayer () {
		// the main player is represented by finding the object tagged Player
		mainPlayer = GameObject.FindWithTag("Player");
		
		// the main player tfm is a part of the player
		if (mainPlayer != null) {
			mainPlayerTFM = mainPlayer.transform;
		}
	}

	public void GetMainCamera () {
		// the main cam represents the primary view
		if (Camera.main != null) {
			mainCamera = Camera.main;
			mainCameraGO = mainCamera.gameObject;
			mainCameraTFM = mainCamera.transform;
		}
	}
}
