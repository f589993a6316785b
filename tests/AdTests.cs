/*
 * Checks that the ad library maps slot types and orientations to Android codes and rejects unnamed
 * values, and that the dislike callback forwards each of its three calls to the listener it wraps.
 * The test class is itself that listener and records every call as a line in heard, so the order
 * and the arguments can be compared at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ByteDance.Union;
using Xunit;

public class AdTests : IDislikeInteractionListener
{
    readonly List<string> heard = new List<string>();

    void IDislikeInteractionListener.OnSelected(int position, string value) => heard.Add($"selected {position} {value}");

    void IDislikeInteractionListener.OnCancel() => heard.Add("cancel");

    void IDislikeInteractionListener.OnRefuse() => heard.Add("refuse");

    [Fact]
    public void SlotTypesAndOrientationsGiveTheirAndroidCodes()
    {
        // Enum.GetValues lists members by their underlying values, so the expected codes have to
        // follow that order.
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 7, 8, 9 }, Enum.GetValues<AdSlotType>().Select(type => type.ToAndroid()));
        Assert.Equal(new[] { 1, 2 }, Enum.GetValues<AdOrientation>().Select(orientation => orientation.ToAndroid()));
        Assert.Throws<NotSupportedException>(() => ((AdSlotType)99).ToAndroid());
        Assert.Throws<NotSupportedException>(() => ((AdOrientation)99).ToAndroid());
    }

    [Fact]
    public void DislikeCallbackPassesEachChoiceToItsListener()
    {
        // The callback's lower-case methods are the ones the Android side would call; each must
        // reach the matching interface method.
        DislikeInteractionCallback callback = new DislikeInteractionCallback(this);
        callback.onSelected(2, "boring");
        callback.onCancel();
        callback.onRefuse();
        Assert.Equal(new[] { "selected 2 boring", "cancel", "refuse" }, heard);
    }
}
