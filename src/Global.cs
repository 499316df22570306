using UnityEngine;

public class Global : MonoBehaviour 
{
    /// <summary>
    /// Fail count toward the next interstitial; being static, it outlasts scene loads.
    /// </summary>
    public static int IklanBesar = 0;
}
