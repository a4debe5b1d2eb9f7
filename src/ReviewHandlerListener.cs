/*
 * Implementers get one callback when the review handler completes and one when it fails.
 */
using UnityEngine;

public interface ReviewHandlerListener
{
    void OnReviewHandlerCompleted();
    void OnReviewHandlerFailed();
}
