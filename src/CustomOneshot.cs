/*
 * An empty MonoBehaviour that adds no fields or behaviour beyond its base.
 */
using UnityEngine;

public class CustomOneshot : MonoBehaviour
{
}
