/*
 * Abstract schedule base that stores its start and end dates and builds a TimeLine over itself.
 */
using System;

namespace Lannoria.Schedule {
    public abstract partial class Schedule {
        protected Schedule (DateTime startDate, DateTime endDate) {
            this.startDate = startDate;
            this.endDate = endDate;
            this.timeline = new TimeLine (this);
        }
    }
}
