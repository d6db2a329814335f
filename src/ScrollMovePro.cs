/*
 * Row positions all use one pitch, the prefab's size plus P_Spacing. Reset sizes the content and
 * picks the pooled object count from the viewport height. ResetInstantiat rebuilds the pool when
 * that count changes, and OnScrollValueChanged shifts the window of bound rows through
 * UpdateListviewPos. M_ItemList is kept in row order, so pooled object i always shows row
 * M_UpIndex + i, which RefreshData relies on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Recycling vertical list. It keeps only enough item objects to cover the viewport plus a margin.
/// As the content scrolls, the first or last item moves to the other end, so the object count stays
/// fixed however many rows there are.
/// Every field is read and written from Lua through its wrapper.
/// </summary>
public class ScrollMovePro : MonoBehaviour
{
    [Header("需求参数")]
    public float            P_StartSpace    = 0;//开始时用于顶头的空格 组与组的距离
    public int              P_Group_ItemNum = 1;//一组数量
    public int              P_MinGroupNum   = 2;//最少保持多少组

    [Header("设置参数")]
    public Vector2          P_Spacing       = Vector2.zero;
    public GameObject       P_Prefab;
    public ScrollRect       P_ScrollRect;//滚动
    public RectTransform    P_GridRect;//节点父级

    private Vector2          M_ItemSize      = Vector2.zero;
    private Vector2          M_Position      = Vector2.zero;
    private int              M_ItemCount;
    private int              M_GroupCount;
    private int              M_CurMoveIndex;
    private int              M_UpIndex;
    private int              M_BotomIndex;
    private int              M_InstantiatCount;
    private float            M_GridRectHeight;
    private bool             M_IsInstantiat;
    private List<ScrollMoveItem> M_ItemList;

    private Action<int>      M_OnUpdateCallback;
    private Action           M_OnButtonCallback;

    void Awake()
    {
        //每次新增一个子节点,为了保证两个子节点之前的间距
        P_Prefab.SetActive(false);
        // Row pitch: a 100-high prefab with a spacing y of 10 gives 110 per row.
        M_ItemSize = P_Prefab.GetComponent<RectTransform>().sizeDelta + P_Spacing;
        M_ItemList = new List<ScrollMoveItem>();

        M_Position = Vector2.zero;
        M_UpIndex = 0;
        M_BotomIndex = 0;
        M_InstantiatCount = 0;

        P_ScrollRect.onValueChanged.AddListener(OnScrollValueChanged);

        // Starts with 100 rows whose update callback only logs the row id.
        Init(100, (id) => { Debug.Log("Update :" + id); } , () => { });

    }


    private void OnEnable()
    {
        // Runs after Awake on the first enable and again on each re-enable, keeping the current
        // top row. Passing that row as StartIndex also moves the content to it.
        Reset(M_ItemCount, M_UpIndex, 0);
    }

    //初始化接口
    void Init(int ItemCount, Action<int> OnUpdateCallback,  Action OnButtonCallback = null)
    {
        Debug.Log("[ScrollMoveView]  INIT");
        M_OnUpdateCallback = OnUpdateCallback;
        if (OnButtonCallback != null)
        {
            M_OnButtonCallback = OnButtonCallback;
        }
        if (ItemCount > 0)
        {
            Reset(ItemCount, 0);
        }
    }

    //接口
    int Reset(int ItemCount, int StartIndex = -1, float CurPosY = 0)
    {
        int UpIndex = M_UpIndex;
        M_ItemCount = ItemCount;
        if (M_ItemCount == 0)
        {
            //没有数据需要将UI调整到最初的位置
            RefreshData();
            // With no items, the content size and position stay as they are, and the pooled
            // objects are rebound from M_UpIndex.
            return UpIndex;
        }

        //数据长度
        M_GroupCount = (int)Mathf.Ceil(1.0f * M_ItemCount / P_Group_ItemNum);
        // Rows count groups of P_Group_ItemNum items: 7 items at 3 per group give ceil(2.33) = 3
        // rows. One item at 1 per group is raised to the default minimum of 2.
        M_GroupCount = Math.Max(M_GroupCount, P_MinGroupNum);

        // StartIndex -1 keeps the current position, top row and content height. Any other value
        // scrolls to that row and resizes the content: row 3 at pitch 110 gives y 330, and 100
        // rows with P_StartSpace 20 give a height of 11020.
        if (StartIndex == -1)
        {
            M_Position = P_GridRect.anchoredPosition;
            StartIndex = M_UpIndex;
        }
        else
        {
            M_Position = P_GridRect.anchoredPosition;
            M_Position.y = StartIndex * M_ItemSize.y;
            M_GridRectHeight = M_GroupCount * M_ItemSize.y + P_StartSpace;

            P_GridRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, M_GridRectHeight);
            P_GridRect.anchoredPosition = M_Position;
        }

        M_UpIndex = Math.Max(0, StartIndex);

        //获取父对象长度 不足一页添加一页的长度
        int ItemInstantiatCount = (int)Mathf.Ceil(P_ScrollRect.GetComponent<RectTransform>().rect.height / M_ItemSize.y) + 4;
        M_BotomIndex = M_UpIndex + ItemInstantiatCount - 1;
        //实例化对象
        ResetInstantiat(ItemInstantiatCount);

        return 0;
    }

    void ResetInstantiat(int count)
    {
        //第一次实例化对象
        if (count != M_InstantiatCount)
        {
            // Returns if a rebuild is already in progress.
            if (M_IsInstantiat)
                return;
            M_IsInstantiat = true;
            for (int i = 0; i < M_InstantiatCount; i++)
            {
                M_ItemList[i].Remove();
            }
            M_ItemList.Clear();

            for (int i = 0; i < count; i++)
            {
                var item = Instantiate(P_Prefab, P_GridRect.transform);
                item.SetActive(true);
                item.name = i+"";
                ScrollMoveItem sm = item.GetComponent<ScrollMoveItem>();
                M_ItemList.Add(sm);
            }
            

            //设置节点信息
            for (int i = 0; i < count; i++)
            {
                M_ItemList[i].Init(i);
            }
            M_IsInstantiat = false;
            M_InstantiatCount = count;
            RefreshData();

        }
        else
        {
            RefreshData();
        }
    }

    void OnScrollValueChanged(Vector2 v2)
    {
        M_Position = P_GridRect.anchoredPosition;

        // Row at the top of the viewport: y 350 at pitch 110 gives 3.
        M_CurMoveIndex = Math.Max(0, (int)Mathf.Floor(M_Position.y / M_ItemSize.y));

        //向下移动
        if (M_UpIndex > 0 && M_CurMoveIndex < M_UpIndex + 1)
        {
            // Moves the window up a row when the top visible row is at M_UpIndex or less, so one
            // bound row stays above the viewport.
            M_UpIndex--;
            M_BotomIndex--;
            UpdateListviewPos(false);
        }
        else
        {
            // Moves down once the top visible row passes M_UpIndex + 1, until the last item is
            // bound. With M_UpIndex 0 and a top row of 3, the window becomes 1 to 12. Each event
            // shifts by at most one row.
            if (M_BotomIndex < (M_ItemCount - 1) && M_CurMoveIndex > M_UpIndex + 1)
            {
                M_UpIndex++;
                M_BotomIndex++;
                UpdateListviewPos(true);
            }
        }
    }

    void UpdateListviewPos(bool isMoveUp)
    {
        int index = 0;
        if (isMoveUp)
        {
            // The first pooled object, whose row has left the top, is reused for the new bottom
            // row and moved to the end, so the list stays in row order.
            var item = M_ItemList[index];
            M_ItemList.RemoveAt(index);
            M_ItemList.Add(item);
            UpdateItem(item, M_BotomIndex);
        }
        else
        {
            // The last object becomes the new top row and goes to the front.
            index = M_ItemList.Count - 1;
            var item = M_ItemList[index];
            M_ItemList.RemoveAt(index);
            M_ItemList.Insert(0, item);
            UpdateItem(item, M_UpIndex);
        }
    }

    void UpdateItem(ScrollMoveItem Item, int RowId)
    {
        Item.gameObject.name = RowId+"";

        // Places the item half a pitch into its row, below P_StartSpace: row 2 at pitch 110 with
        // P_StartSpace 20 gives y -295.
        Item.transform.localPosition = new Vector3(Item.transform.localPosition.x, -(P_StartSpace + (RowId + 0.5f) * M_ItemSize.y), 0);

        if (M_OnUpdateCallback != null)
        {
            Item.ItemUpdate(RowId);
            M_OnUpdateCallback(RowId);
        }
    }

    void RefreshData()
    {
        for (int i = 0; i < M_InstantiatCount; i++)
        {
            var RowId = M_UpIndex + i;
            var Item = M_ItemList[i];
            UpdateItem(Item, RowId);
        }
    }

}
