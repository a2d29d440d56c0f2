/*
 * Explicitly implements IDialogView by forwarding ShowDialog, Close and DialogResult to the
 * Window's own members, so code holding only the interface, such as EditCommentViewModel's
 * commands, drives this dialog.
 */
using TorchView.Composition;
using TorchView.Windows;
using System;
using System.Windows;
using System.Windows.Controls;

namespace TorchView.FileStore {
    /// <summary>
    /// View for editing the comment on a backup.
    /// </summary>
    public partial class EditCommentView : Window, IDialogView<IEditCommentViewModel> {
        /// <summary>
        /// Each member delegates straight to the inherited Window member.
        /// </summary>
        System.Nullable<bool> IDialogView<IEditCommentViewModel>.ShowDialog() { return ShowDialog(); }
        void IDialogView<IEditCommentViewModel>.Close() { Close(); }
        System.Nullable<bool> IDialogView<IEditCommentViewModel>.DialogResult { get { return DialogResult;  } set { DialogResult = value; } }
    }
}
