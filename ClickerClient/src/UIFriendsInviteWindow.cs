/*
 * Shows the player's invitable social-network friends as a paged list that can be filtered by
 * name. Opening the window runs Init once, then rebuilds the friend dictionary from the social
 * network controller's cache and again whenever onFriendsListLoaded fires. OnChangeFilter copies
 * the matches into filteredUserFriends and recomputes the page bound. SetPage and FillPage then
 * show one page of it on a fixed pool of itemsOnPage reusable list items.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using System;
using System.Linq;

public class UIFriendsInviteWindow : UIAnimatedWindow {

    public GameObject friendItem;
    public GameObject friendsContent;

    public UIInput inputFieldFriendName;
    public UIButton buttonNextPage;
    public UIButton buttonPrevPage;

    public UILabel labelPages;

    /// <summary>
    /// Holds the zero-based index of the last page, not the number of pages.
    /// </summary>
    private int pages_count;
    private int current_page_index;
    private bool inited = false;

    private List<UIFriendInviteItem> uiFriendsList = new List<UIFriendInviteItem>();
    private Dictionary<string, RequestFriendItem> userFriendsForInvite = new Dictionary<string, RequestFriendItem>();
    private List<RequestFriendItem> filteredUserFriends = new List<RequestFriendItem>();

    public int itemsOnPage = 5;

    /// <summary>
    /// Wraps one social-network friend with a lowercased copy of the nickname for matching and a
    /// selection flag that can notify a listener.
    /// </summary>
    public class RequestFriendItem{

        public SocialNetworkController.Friend snUser;

        public UnityAction onSelectionChange;

        public string full_user_name;
        public string user_name_lower;

        public RequestFriendItem(SocialNetworkController.Friend snUser){
            this.snUser = snUser;
            full_user_name = snUser.nickname;
            user_name_lower = full_user_name.ToLower();
        }

        private bool _isSelected = false;
        public bool IsSelected{
            get{
                return _isSelected; 
            }
            // The callback fires only on a real change, so setting the current value again is
            // silent.
            set
            {
                if(value != _isSelected){
                    _isSelected = value;
                    if(onSelectionChange != null){
                        onSelectionChange();
                    }
                }

            }
        }

    }

    private void SetPage(int page_index, bool ignore_equals_pages = true){

        // Clamping to the last page index keeps the previous/next buttons from leaving the valid
        // range, so pressing next on the last page does nothing.
        page_index = Mathf.Clamp(page_index, 0, pages_count);

        // Passing false forces a refresh even on the same page, which is needed after the filtered
        // list has changed underneath it.
        if(page_index == current_page_index && ignore_equals_pages){
            return;
        }

        current_page_index = page_index;

        FillPage();

        // Both numbers are shown one-based, so with pages_count 1 the second page reads 2 / 2.
        labelPages.text = string.Format("Стр. {0} / {1}", page_index + 1, pages_count + 1);

        Resources.UnloadUnusedAssets();
    }

    protected override void OnStart ()
    {
        base.OnStart ();
    }

    void SelectUsersToSend(){

    }

    void FillPage(){

        // Every pooled item is hidden first, so slots past the end of a short last page stay
        // hidden.
        foreach(UIFriendInviteItem item in uiFriendsList){
            NGUITools.SetActive(item.gameObject, false);
        }

        int i = 0;
        if(filteredUserFriends.Count == 0){
            return;
        }

        // Starts at the first entry of the current page. With 5 per page, page 1 begins at entry 5
        // and fills at most 5 slots.
        for (int j = current_page_index * itemsOnPage; j < filteredUserFriends.Count; j++)
        {
            uiFriendsList[i].SetUserInfo(filteredUserFriends[j]);
            NGUITools.SetActive(uiFriendsList[i].gameObject, true);
            i++;
            if(i == itemsOnPage){
                break;
            }
        }

        friendsContent.GetComponent<UITable>().repositionNow = true;
    }

    void SetNextPage(){
        SetPage(current_page_index + 1);
    }

    void SetPrevPage(){
        SetPage(current_page_index - 1);
    }

    /// <summary>
    /// The guard keeps the button handlers and the item pool from being added again when the window
    /// reopens.
    /// </summary>
    public void Init(){
        if(inited){
            return;
        }
        inited = true;

        EventDelegate.Add(inputFieldFriendName.onChange, OnTextInputChange);
        EventDelegate.Add(buttonNextPage.onClick, SetNextPage);
        EventDelegate.Add(buttonPrevPage.onClick, SetPrevPage);

        for (int i = 0; i < itemsOnPage; i++)
        {
            GameObject go = NGUITools.AddChild(friendsContent, friendItem);
            UIFriendInviteItem inviteItem = go.GetComponent<UIFriendInviteItem>();
            uiFriendsList.Add(inviteItem);
        }

        friendsContent.GetComponent<UITable>().repositionNow = true;

        ClearSelection();
    }

    void ClearSelection(){
        inputFieldFriendName.value = string.Empty;
        OnChangeFilter();
    }

    protected override void OnOpenStart ()
    {
        // The list is rebuilt right after Init, and the cached friends are shown at once while
        // GetFriendsList may still be loading.
        userFriendsForInvite.Clear();

        Init();

        SocialNetworkController.Instance.onFriendsListLoaded += OnFriendsLoaded;
        SocialNetworkController.Instance.GetFriendsList();
        OnFriendsLoaded();

        base.OnOpenStart ();
    }

    void OnFriendsLoaded(){

        userFriendsForInvite.Clear();

        foreach(var snFriend in SocialNetworkController.Instance.friends_for_invite.Values){
            // Dictionary.Add throws if two cached friends share the same id.
            userFriendsForInvite.Add(snFriend.id, new RequestFriendItem(snFriend));
        }

        // Loading a new list clears the name filter, so the first page shows every friend.
        ClearSelection();

        SetPage(0, false);

    }

    void OnTextInputChange()
    {
        OnChangeFilter();
    }

    void OnChangeFilter(){

        filteredUserFriends.Clear();

        // Both sides are lowercased, so the match ignores case. An empty filter lets every friend
        // through.
        string filterText = inputFieldFriendName.value.ToLower();

        foreach(RequestFriendItem friend in userFriendsForInvite.Values)
        {
            if(!string.IsNullOrEmpty(filterText) && !friend.user_name_lower.Contains(filterText)){
                continue;
            }
            filteredUserFriends.Add(friend);
        }

        // This is the last page index. 10 matches at 5 per page give 10/5-1 = 1, that is two
        // pages. 7 give 7/5 = 1, and 0 give 0, so there is always at least one page.
        pages_count = (filteredUserFriends.Count > 0 && filteredUserFriends.Count % itemsOnPage == 0 ) ?filteredUserFriends.Count / itemsOnPage - 1 : filteredUserFriends.Count / itemsOnPage;

        SetPage(0, false);
    }

    /// <summary>
    /// Removing the handler on close and on disable stops later list loads from refreshing a hidden
    /// window. Removing a handler that is not attached has no effect.
    /// </summary>
    protected override void OnCloseEnd ()
    {
        base.OnCloseEnd ();
        SocialNetworkController.Instance.onFriendsListLoaded -= OnFriendsLoaded;
    }

    protected override void OnDisable ()
    {
        base.OnDisable ();
        SocialNetworkController.Instance.onFriendsListLoaded -= OnFriendsLoaded;
    }

}
