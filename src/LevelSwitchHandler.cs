using UnityEngine;

public class LevelSwitchHandler : MonoBehaviour
{
}
