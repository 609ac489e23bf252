/*
 * Keeps two lists: haitaEntries, the locks the screen asked for with a held flag each, which
 * isHaitaEditable reads; and heldHaita, a duplicate-free list of locks this screen still owns,
 * used for release on close. HaitaLock and HaitaLockBluk post a lock request and wait for it.
 * lockResult then matches the answer to each requested item with sameLock, fills in the holder,
 * and adds held items to heldHaita. release removes items from heldHaita first and, unless
 * keepEditable is set, clears Held in haitaEntries before posting the release. releaseAllHaita
 * empties both lists before posting one final release of everything still held.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Trans;
using Stec.Common.Log;

namespace DrawingManagementCommon.FormControl
{
    /// <summary>
    /// 基底フォーム: 排他 (ロック)。
    /// Web API "HaitaLock" / "HaitaRelease" でサーバーの排他表に取得・解除を依頼する。
    /// 最後に取得を依頼した排他 (または SetHaitaList の一覧) を画面の排他として持ち、
    /// isHaitaEditable はそのすべて (または i 番目) をこの利用者が保持しているかを返す。
    /// 画面を閉じると、この画面が取得してまだ解除していない排他をすべて解除する。
    /// </summary>
    public partial class DmsBaseForm
    {
        /// <summary>
        /// Lock and release use the same parameter names; KEYS carries the keys of one lock, while
        /// HaitaList carries several items.
        /// </summary>
        private const string API_LOCK = "HaitaLock";
        private const string API_RELEASE = "HaitaRelease";
        private const string PRM_HAITA_KBN = "HAITA_KBN";
        private const string PRM_KEYS = "KEYS";
        private const string PRM_HAITA_LIST = "HaitaList";
        private const string PRM_FORM_ID = "FORM_ID";

        /// <summary>接続できなかった時のメッセージID</summary>
        private const string MSG_CONNECT_ERROR = "E0127";

        /// <summary>画面の排他 1 件と、それをこの利用者が保持しているか</summary>
        private class HaitaEntry
        {
            /// <summary>
            /// The requested item, filled with the holder's USER_ID and USER_NAME once the answer
            /// is read.
            /// </summary>
            public DmsHaitaItem Item;
            /// <summary>
            /// True when this user holds the lock; release can set it back to false.
            /// </summary>
            public bool Held;
        }

        /// <summary>最後に取得を依頼した排他 (isHaitaEditable の対象)</summary>
        private List<HaitaEntry> haitaEntries = new List<HaitaEntry>();

        /// <summary>この画面が取得し、まだ解除していない排他 (閉じる時に解除する)</summary>
        private readonly List<DmsHaitaItem> heldHaita = new List<DmsHaitaItem>();

        /// <summary>
        /// 排他を取得する。他の利用者が保持している場合は取得できず、isHaitaEditable() が false になる。
        /// </summary>
        /// <param name="kind">排他の種類</param>
        /// <param name="keys">排他のキー (KEY1, KEY2, KEY3 の順)</param>
        /// <param name="showMessage">取得できなかった時にサーバーのメッセージを表示するか</param>
        public void HaitaLock(HAITA kind, string[] keys, bool showMessage = true)
        {
            // Built before sending so the answer can be matched against it by kind and keys.
            DmsHaitaItem item = makeItem(kind.ToString(), keys);
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = API_LOCK;
                req.SetParams(PRM_HAITA_KBN, kind.ToString());
                // A null keys array is sent as empty; makeItem also turns it into null keys, and
                // sameLock treats null and empty as equal, so matching still works.
                req.SetParams(PRM_KEYS, keys ?? new string[0]);
                req.SetParams(PRM_FORM_ID, GamenId.ToString());
                List<HaitaEntry> result = lockResult(req, new List<DmsHaitaItem> { item }, showMessage);
                // A single lock replaces everything the screen was tracking, so isHaitaEditable
                // then reflects only this one; locks held earlier stay in heldHaita and are still
                // released on close.
                haitaEntries = result;
            }
        }

        /// <summary>
        /// 複数の排他をまとめて取得する。取得できたものは保持され、できなかったものは isHaitaEditable(i) が false になる。
        /// 各項目の USER_ID / USER_NAME には保持している利用者が入る。
        /// </summary>
        /// <param name="items">排他 (HAITA_KBN, KEY1～KEY3)</param>
        /// <param name="isReload">true: 画面の排他をこの結果で置き換える / false: 後ろに加える</param>
        public void HaitaLockBluk(List<DmsHaitaItem> items, bool isReload)
        {
            // A null list is sent as empty and yields no entries.
            items = items ?? new List<DmsHaitaItem>();
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = API_LOCK;
                req.SetParams(PRM_HAITA_LIST, items);
                req.SetParams(PRM_FORM_ID, GamenId.ToString());
                // Messages are never shown for bulk locks; failures only reach the log.
                List<HaitaEntry> result = lockResult(req, items, false);
                if (isReload)
                {
                    haitaEntries = result;
                }
                else
                {
                    // Appending keeps the entries of earlier calls in place, so isHaitaEditable(i)
                    // counts across all of them.
                    haitaEntries.AddRange(result);
                }
            }
        }

        /// <summary>
        /// サーバーが取得した排他 (初期表示の応答の HaitaList) を画面の排他にする
        /// </summary>
        public void SetHaitaList(List<DmsHaitaItem> haitaList)
        {
            string userId = UserInfo.GetInstance().UserId;
            List<HaitaEntry> entries = new List<HaitaEntry>();
            foreach (DmsHaitaItem item in haitaList ?? new List<DmsHaitaItem>())
            {
                // An item with no USER_ID counts as held by this user, just like one carrying the
                // user's own ID.
                bool held = string.IsNullOrEmpty(item.USER_ID) || item.USER_ID == userId;
                entries.Add(new HaitaEntry { Item = item, Held = held });
                if (held)
                {
                    addHeld(item);
                }
            }
            haitaEntries = entries;
        }

        /// <summary>
        /// 画面の排他をすべてこの利用者が保持しているか (排他が無ければ false)
        /// </summary>
        public bool isHaitaEditable()
        {
            // An empty list returns false, so a screen that never locked anything is not editable.
            if (haitaEntries.Count == 0)
            {
                return false;
            }
            foreach (HaitaEntry entry in haitaEntries)
            {
                if (!entry.Held)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 画面の排他の index 番目 (取得を依頼した順) をこの利用者が保持しているか
        /// </summary>
        public bool isHaitaEditable(int index)
        {
            // Indexes out of range, including negative ones, return false instead of throwing.
            return index >= 0 && index < haitaEntries.Count && haitaEntries[index].Held;
        }

        /// <summary>
        /// 排他を解除する
        /// </summary>
        /// <param name="kind">排他の種類</param>
        /// <param name="keys">排他のキー (取得した時と同じもの)</param>
        /// <param name="showMessage">解除できなかった時にサーバーのメッセージを表示するか</param>
        public Task HaitaRelese(HAITA kind, string[] keys, bool showMessage = false)
        {
            // The work is done synchronously, and the method returns a task that is already
            // completed.
            release(new List<DmsHaitaItem> { makeItem(kind.ToString(), keys) }, showMessage, false);
            return Task.FromResult(0);
        }

        /// <summary>
        /// 'A','B' 形式の一覧のキー (KEY1) の排他をまとめて解除する
        /// </summary>
        /// <param name="kind">排他の種類</param>
        /// <param name="keyList">キーの一覧 ('A','B' / A,B / A)</param>
        /// <param name="showMessage">解除できなかった時にサーバーのメッセージを表示するか</param>
        /// <param name="keepEditable">true: サーバーの排他だけを解除し、画面の取得結果 (isHaitaEditable) は変えない</param>
        public Task HaitaRelese(HAITA kind, string keyList, bool showMessage, bool keepEditable)
        {
            List<DmsHaitaItem> items = new List<DmsHaitaItem>();
            foreach (string part in (keyList ?? "").Split(','))
            {
                // Example: 'A', "B",C yields the keys A, B and C, and blank parts such as those
                // from ",," are skipped.
                string key = part.Trim().Trim('\'', '"').Trim();
                if (key.Length > 0)
                {
                    items.Add(makeItem(kind.ToString(), new[] { key }));
                }
            }
            // A list with no usable key sends no request.
            if (items.Count > 0)
            {
                release(items, showMessage, keepEditable);
            }
            return Task.FromResult(0);
        }

        private static DmsHaitaItem makeItem(string kind, string[] keys)
        {
            // Keys after the third are dropped, and missing ones become null.
            keys = keys ?? new string[0];
            return new DmsHaitaItem
            {
                HAITA_KBN = kind,
                KEY1 = keys.Length > 0 ? keys[0] : null,
                KEY2 = keys.Length > 1 ? keys[1] : null,
                KEY3 = keys.Length > 2 ? keys[2] : null,
            };
        }

        private static bool sameLock(DmsHaitaItem a, DmsHaitaItem b)
        {
            // Null and empty compare equal, so an item built with a null KEY2 matches a server
            // answer that carries an empty KEY2.
            return (a.HAITA_KBN ?? "") == (b.HAITA_KBN ?? "") && (a.KEY1 ?? "") == (b.KEY1 ?? "")
                && (a.KEY2 ?? "") == (b.KEY2 ?? "") && (a.KEY3 ?? "") == (b.KEY3 ?? "");
        }

        private void addHeld(DmsHaitaItem item)
        {
            // Duplicates by kind and keys are skipped, so locking the same item twice still
            // releases it only once.
            if (!heldHaita.Exists(h => sameLock(h, item)))
            {
                heldHaita.Add(item);
            }
        }

        /// <summary>
        /// 要求を送り、応答を待つ (呼び出し元は結果を続けて読むため同期で待つ)
        /// </summary>
        private static bool post(DmsWebRequest req)
        {
            // Blocks the calling thread until the post finishes and returns its success flag.
            return Task.Run(() => req.DoPostAsync()).Result;
        }

        /// <summary>
        /// 取得の応答を読む。応答の HaitaList (要求と同じ順、保持者付き) で 1 件ずつ判定する。
        /// </summary>
        private List<HaitaEntry> lockResult(DmsWebRequest req, List<DmsHaitaItem> requested, bool showMessage)
        {
            bool ok = post(req);
            string userId = UserInfo.GetInstance().UserId;
            // When the post fails no answer is read, and every item is decided from the success
            // flag alone.
            List<DmsHaitaItem> answered = ok ? req.DeserializeObject<List<DmsHaitaItem>>(PRM_HAITA_LIST) : null;
            List<HaitaEntry> entries = new List<HaitaEntry>();
            foreach (DmsHaitaItem item in requested)
            {
                bool held;
                DmsHaitaItem holder = answered == null ? null : answered.Find(a => sameLock(a, item));
                if (holder != null)
                {
                    // When the answer lists the item, the holder's ID decides; another user's ID
                    // means not held, and that user's ID and name are copied into the item.
                    held = holder.USER_ID == userId;
                    item.USER_ID = holder.USER_ID;
                    item.USER_NAME = holder.USER_NAME;
                }
                else
                {
                    // When the answer omits the item, it counts as held only if the post succeeded
                    // without a message ID, and this user is then written in as its holder.
                    held = ok && string.IsNullOrEmpty(req.ResMessageId);
                    if (held)
                    {
                        item.USER_ID = userId;
                        item.USER_NAME = UserInfo.GetInstance().UserName;
                    }
                }
                if (held)
                {
                    addHeld(item);
                }
                entries.Add(new HaitaEntry { Item = item, Held = held });
            }
            // A refused or failed request is logged even when some items were held; the message is
            // shown only when asked.
            if (!ok || !string.IsNullOrEmpty(req.ResMessageId))
            {
                StecLogger.Info("haita lock refused " + Name + " " + req.ResMessageId + " " + string.Join(",", req.ResMessageArgs));
                if (showMessage)
                {
                    showServerMessage(req, ok);
                }
            }
            return entries;
        }

        /// <summary>
        /// 排他を解除する。画面の排他のうち同じものは (keepEditable でなければ) 保持していない扱いにする。
        /// </summary>
        private void release(List<DmsHaitaItem> items, bool showMessage, bool keepEditable)
        {
            foreach (DmsHaitaItem item in items)
            {
                // Local state changes before the request, so even if the server does not release
                // the item, this screen no longer releases it on close.
                heldHaita.RemoveAll(h => sameLock(h, item));
                if (!keepEditable)
                {
                    foreach (HaitaEntry entry in haitaEntries)
                    {
                        if (sameLock(entry.Item, item))
                        {
                            entry.Held = false;
                        }
                    }
                }
            }
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = API_RELEASE;
                // One item is sent as HAITA_KBN plus KEYS, as HaitaLock does, and several items
                // are sent as HaitaList.
                if (items.Count == 1)
                {
                    req.SetParams(PRM_HAITA_KBN, items[0].HAITA_KBN);
                    req.SetParams(PRM_KEYS, keysOf(items[0]));
                }
                else
                {
                    req.SetParams(PRM_HAITA_LIST, items);
                }
                req.SetParams(PRM_FORM_ID, GamenId.ToString());
                bool ok = post(req);
                if ((!ok || !string.IsNullOrEmpty(req.ResMessageId)) && showMessage)
                {
                    showServerMessage(req, ok);
                }
            }
        }

        private static string[] keysOf(DmsHaitaItem item)
        {
            List<string> keys = new List<string>();
            // Keys stop at the first null, so KEY1 "A", KEY2 null, KEY3 "C" sends only A.
            foreach (string key in new[] { item.KEY1, item.KEY2, item.KEY3 })
            {
                if (key == null)
                {
                    break;
                }
                keys.Add(key);
            }
            return keys.ToArray();
        }

        private void showServerMessage(DmsWebRequest req, bool ok)
        {
            // A server message ID takes priority, and E0127 is shown only when the post failed
            // without one.
            if (!string.IsNullOrEmpty(req.ResMessageId))
            {
                ShowMessage(req.ResMessageId, req.ResMessageArgs);
            }
            else if (!ok)
            {
                ShowMessage(MSG_CONNECT_ERROR);
            }
        }

        /// <summary>
        /// 画面を閉じる時に、この画面が保持している排他をすべて解除する
        /// </summary>
        private void releaseAllHaita()
        {
            if (heldHaita.Count == 0)
            {
                return;
            }
            // A copy is taken and both lists are cleared before the request, so a second call
            // sends nothing even if this one fails.
            List<DmsHaitaItem> items = new List<DmsHaitaItem>(heldHaita);
            heldHaita.Clear();
            haitaEntries = new List<HaitaEntry>();
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = API_RELEASE;
                    req.SetParams(PRM_HAITA_LIST, items);
                    req.SetParams(PRM_FORM_ID, GamenId.ToString());
                    post(req);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not thrown, so closing the screen goes on.
                StecLogger.Fatal("haita release on close " + Name, ex);
            }
        }
    }
}
