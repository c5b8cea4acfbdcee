/*
 * Declares an empty serializable component with no fields or methods.
 */
using System;

[Serializable]
public class roupacustomBotoes : UnityEngine.MonoBehaviour
{
}
