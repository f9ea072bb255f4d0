using System;
using System.Windows.Forms;

namespace FieldServiceTool
{
    /// <summary>
    /// Drop target laid over a ticket window while a file is dragged onto it; the ticket window
    /// handles the drop.
    /// </summary>
    public partial class Overlay : Form
    {
        private FieldServiceTrackerTool m_owner;

        public Overlay(FieldServiceTrackerTool owner)
        {
            InitializeComponent();
            m_owner = owner;
            // The label fills the window, so what is dropped on it counts as dropped on the overlay.
            dropLabel.DragEnter += (sender, e) => OnDragEnter(e);
            dropLabel.DragDrop += (sender, e) => OnDragDrop(e);
            dropLabel.DragLeave += (sender, e) => OnDragLeave(e);
        }

        // Covers the ticket window each time it is shown.
        private void Overlay_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Bounds = m_owner.Bounds;
            }
        }
    }
}
