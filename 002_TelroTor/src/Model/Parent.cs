/*
 * Records a screen with its data and data controller, and links to the previous Parent through
 * ParentParent.
 */
using System;
using TelroTor.Controllers;
using TelroTor.Interfaces;

namespace TelroTor.Model
{
    public class Parent
    {
        public ScreenData Screen { get; set; }

        public Object Data { get; set; }

        public BaseDataController DataController { get; set; }

        public Parent ParentParent { get; set; }
    }
}
