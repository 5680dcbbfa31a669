using System.Timers;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Attach this script as a parent
/// RequiredGameObject is an abstract class-it only allows
/// methods and properties to be inherited by the child
/// class, it cannot be instantiated
/// </summary>
public abstract class RequiredGameObjects : MonoBehaviour
{
    public static bool isDayTime;
    public Image houseImage;
    protected AudioSource audioSource;

    [HideInInspector]
    public BlurOptimized cameraBlur;

    protected abstract void Debugger();
    protected abstract void Initialize();

    void Awake()
    {
        // Needs a camera tagged MainCamera; cameraBlur stays null if it lacks BlurOptimized.
        cameraBlur = Camera.main.GetComponent<BlurOptimized>();
        // Null unless an AudioSource sits on this same object.
        audioSource = GetComponent<AudioSource>();
    }
}
