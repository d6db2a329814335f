/*
 * Invokes the OnRemove callback, when one is set, as its GameObject is destroyed.
 */
using UnityEngine;
using XLua;
using System;

[LuaCallCSharp(GenFlag.No)]
public class LuaBindingCycle : MonoBehaviour
{
    public Action OnRemove = null;

    public void OnDestroy()
    {
        if (this.OnRemove != null)
            this.OnRemove();
    }
}
