/*
 * Global flags read across scripts; tests change isMove between frames.
 */
using UnityEngine;

public class Box : MonoBehaviour
{
    public static bool isMove = true;
    public static int totalJumps = 1;
}
