/*
 * An exception that carries the rule violations behind it under a fixed message. The list
 * constructor keeps the caller's own list, while the single-rule constructor wraps its rule in a
 * new list.
 */
using System;
using System.Collections.Generic;

namespace Melrania.ReleaseReporting.Core
{
    public class RuleViolationException : Exception
    {
        public List<RuleViolation> RuleValidationIssues { get; private set; }

        public RuleViolationException(List<RuleViolation> rules): base("Rule Violations")
        {
            RuleValidationIssues = rules;
        }

        public RuleViolationException(RuleViolation rule)
            : base("Rule Violations")
        {
            RuleValidationIssues = new List<RuleViolation>();
            RuleValidationIssues.Add(rule);
        }
    }
}
