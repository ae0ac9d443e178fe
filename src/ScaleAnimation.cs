using UnityEngine;

public class ScaleAnimation : MonoBehaviour
{
}
