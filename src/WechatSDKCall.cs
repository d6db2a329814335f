/*
 * Component whose AuthCallback forwards the received code string to WechatSDK.Instance.
 */
using UnityEngine;

public class WechatSDKCall : MonoBehaviour
{
    public void AuthCallback(string code)
    {
        WechatSDK.Instance.AuthCallback(code);
    }
}
