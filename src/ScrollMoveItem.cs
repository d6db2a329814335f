/*
 * List item view that writes its id into Text components looked up by name in its VariableArray:
 * Init fills "text", and ItemUpdate fills "id".
 */
using UnityEngine;
using UnityEngine.UI;
using Loxodon.Framework.Views.Variables;

public class ScrollMoveItem : MonoBehaviour
{
    public VariableArray Mono;

    private int M_Id;
    /// <summary>
    /// Called from Lua; a missing or non-numeric id arrives as 0.
    /// </summary>
    public void Init(int Id)
    {
        M_Id = Id;

        Mono.Get<Text>("text").text = Id.ToString();
    }


    public void Remove()
    {

    }

    public void ItemUpdate(int Id)
    {
        Mono.Get<Text>("id").text = Id.ToString();
    }
}
