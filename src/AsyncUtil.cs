/*
 * Chains asynchronous steps in order: each step gets a continuation, and calling it with false
 * starts the next step while calling it with true skips the rest and reports the error to the
 * final callback.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.Events;

public class AsyncUtil
{
    public class WaterObject
    {
        private int id = 0;
        private bool isCancel = false;
        private List<UnityAction<UnityAction<bool>>> funs;
		private UnityAction<bool> callback;
        public void Cancel()
        {
            this.isCancel = true;
        }

        private void DoEnd(bool err = false)
        {
            if (this.isCancel) { return; }
            if (err)
            {
                this.callback(err);
                return;
            }
            if (id == this.funs.Count)
            {
                this.callback(false);
                return;
            }
            this.funs[id++](DoEnd);
        }

        public WaterObject(List<UnityAction<UnityAction<bool>>> funs, UnityAction<bool> callback)
        {
            this.id = 0;this.funs = funs; this.callback = callback;
            // The chain starts inside the constructor, so an empty list gives the callback false
            // before Waterfall returns, and synchronous steps run nested in this call.
            this.DoEnd();
        }
    }
    public static WaterObject Waterfall(List<UnityAction<UnityAction<bool>>> funs, UnityAction<bool> callback)
    {
        WaterObject obj = new WaterObject(funs, callback);
        return obj;
    }
}
