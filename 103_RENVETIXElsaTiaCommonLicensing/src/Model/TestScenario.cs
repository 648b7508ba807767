/*
 * A serializable test scenario, made of a code and a description.
 */
using System;

namespace RENVETIX.ElsaTia.Common.Licensing.Model
{
    [Serializable]
    public class TestScenario
    {
        public String Code { get; set; }

        public String Description { get; set; }
    }
}
