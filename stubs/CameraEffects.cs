// Plain stand-in for the game's CameraEffects: the live camera's component.
using UnityEngine;

public class CameraEffects : MonoBehaviour
{
    public static CameraEffects instance;

    private void Awake()
    {
        instance = this;
    }
}
