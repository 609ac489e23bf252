/*
 * Holds one process-wide key-to-object table that screens use to pass values to each other; both
 * StateInfo overloads lock the same dictionary, so reads and writes from different threads do not
 * interleave.
 */
using System.Collections.Generic;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 画面をまたいで使う状態値 (キー → 値)
    /// </summary>
    public static class FormControlComponents
    {
        private static readonly Dictionary<string, object> states = new Dictionary<string, object>();

        /// <summary>
        /// 状態値を返す (未設定は null)
        /// </summary>
        public static object StateInfo(string key)
        {
            lock (states)
            {
                object value;
                // A null key and a key that was never set or was removed all give null, so callers
                // cannot tell these cases apart.
                return key != null && states.TryGetValue(key, out value) ? value : null;
            }
        }

        /// <summary>
        /// 状態値を設定する (null で消す)
        /// </summary>
        public static void StateInfo(string key, object value)
        {
            lock (states)
            {
                if (value == null)
                {
                    states.Remove(key);
                }
                else
                {
                    states[key] = value;
                }
            }
        }
    }
}
