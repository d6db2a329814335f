/*
 * Binary heap of Vector2 values stored in a flat list, where node n has children 2n+1 and 2n+2.
 * SetComparable must be called before any Push or Pop. Compare(parent, child) returning true means
 * the child belongs above the parent, so (a, b) => a.x > b.x keeps the smallest x on top.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// 可变对象堆
public class Heap
{
    private Func<Vector2, Vector2, bool> Compare;
    
    private List<Vector2> objects = new List<Vector2>();
    //设置堆序规则
    public void SetComparable(Func<Vector2,Vector2,bool> cb)
    {
        this.Compare = cb;
    }

    //堆元素总数
    public int Count
    {
        get
        {
            return objects.Count;
        }
    }
   
    //堆顶出栈
    public Vector2 Pop()
    {
        // An empty heap throws here; with one element the root is overwritten by itself and
        // removed, which leaves nothing to sift.
        Vector2 ret = objects[0];
        objects[0] = objects[Count - 1];
        objects.RemoveAt(Count -1);
        if (Count > 0)
        {
            heapAdjustFromTop(0, Count);
        }
        return ret;
    }

    //入栈
    public void Push(Vector2 newObj)
    {
        this.objects.Add(newObj);
        this.heapAdjustFromBottom(this.Count - 1);
    }
    
    //添加元素
    public void Add(Vector2 t)
    {
        Push(t);
    }

    //上弹元素
    public void Update(Vector2 t)
    {
        // IndexOf matches by value, so only the first equal Vector2 moves, and it only moves
        // upward; a value not in the heap gives -1 and nothing happens.
        var index = this.objects.IndexOf(t);
        this.heapAdjustFromBottom(index);
    }

    // 类似对it操作
    public List<Vector2> Each(){
        return this.objects;
    }
    //自下而上的调整堆
    private void heapAdjustFromBottom(int n){
        //堆顶到元素遍历
        while(n > 0 && this.Compare(objects[(n - 1)>>1], objects[n]))
        {
            this.swap(n, (n - 1)>>1);
            n = (n - 1)>>1;
        }
    }
    private void heapAdjustFromTop(int n, int len)
    {
        var child = 0;
        //子叶不为空
        while ((n << 1) +1 < len)
        {
            child = (n << 1) + 1;
            //右子叶遍历
            if (child +1 < len && Compare(objects[child], objects[child + 1]) )
            {
                child ++;
            }

            if (!Compare(objects[n], objects[child]))
            {
                break;
            }
            
            this.swap(n, child);
            n = child;
        }
    }

    ///交换元素
    private void swap(int a, int b){
        var t = this.objects[a];
        this.objects[a] = this.objects[b];
        this.objects[b] = t;
    }

    
}
