using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every field is read and written from Lua through its wrapper.
/// </summary>
public class ScrollMovePro
{
    [Header("需求参数")]
    public float P_StartSpace;//开始时用于顶头的空格 组与组的距离
    public int P_Group_ItemNum;//一组数量
    public int P_MinGroupNum;//最少保持多少组

    [Header("设置参数")]
    public Vector2 P_Spacing;
    public GameObject P_Prefab;
    public ScrollRect P_ScrollRect;//滚动
    public RectTransform P_GridRect;//节点父级
}
