/*
 * An empty MonoBehaviour subclass that adds nothing to what MonoBehaviour provides.
 */
using UnityEngine;

public class UIDialog : MonoBehaviour
{
}
