using UnityEngine;

public class Explosion : MonoBehaviour
{
}
