using UnityEngine;

public class ScrollMoveItem
{
    public Loxodon.Framework.Views.Variables.VariableArray Mono;
    private int m_computeId;
    /// <summary>
    /// Called from Lua; a missing or non-numeric id arrives as 0.
    /// </summary>
    public void Init(int computeId)
    {
        m_computeId = computeId;
    }
    
    public void Remove()
    {
        
    }

    public void ItemUpdate(int cid)
    {
    }
}
