/*
 * Fills one rating row from a friend entry: the place number, the nickname, the rabbit total split
 * into number and prefix labels, and one of two backgrounds chosen by isFake.
 */
using UnityEngine;

/// <summary>
/// Айтем рейтинга по кроликам
/// На экране 8 айтемов
/// </summary>
public class UIRatingItem : MonoBehaviour
{
    public UILabel labelPlace;
    public UILabel labelName;    
    public UILabel labelRabbitsTotal;
    public UILabel labelRabbitsTotalPrerfix;
    public UISprite backgroundMy;
    public UISprite backgroundFriend;

    public void SetValues(int place, SocialNetworkController.Friend friend)
    {
        labelPlace.text = place.ToString();
        labelName.text = friend.nickname;

        string prefix = string.Empty;
        labelRabbitsTotal.text = friend.rabbits_total.ToStringExt(out prefix, false);
        labelRabbitsTotalPrerfix.text = prefix;

        // Entries with isFake get backgroundMy and all others get backgroundFriend, so exactly one
        // background is active.
        NGUITools.SetActive(backgroundMy.gameObject, friend.isFake);
        NGUITools.SetActive(backgroundFriend.gameObject, !friend.isFake);
    }
}
