using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

namespace Opc.Ua
{
    public partial class EventFilter
    {
        /// <summary>
        /// Checks the filter: each select clause must name a known type, a valid attribute, a
        /// path of names and a valid index range; each element of the where clause must have
        /// the operand count of its operator and operands that are literals, simple attribute
        /// operands or element operands pointing further down the list. A filter without select
        /// clauses or with a bad where clause is invalid; bad select clauses are only reported.
        /// </summary>
        public Result Validate(FilterContext context)
        {
            var result = new Result();
            foreach (SimpleAttributeOperand clause in SelectClauses)
            {
                ServiceResult clauseResult = ValidateOperand(clause, context);
                result.SelectClauseResults.Add(clauseResult);
                result.HasSelectClauseErrors |= ServiceResult.IsBad(clauseResult);
            }
            ArrayOf<ContentFilterElement> elements = WhereClause?.Elements ?? default;
            for (int ii = 0; ii < elements.Count; ii++)
            {
                ElementResult elementResult = ValidateElement(elements, ii, context);
                result.WhereClauseResults.Add(elementResult);
                result.HasWhereClauseErrors |= ServiceResult.IsBad(elementResult.Status);
            }
            if (SelectClauses.Count == 0)
            {
                result.Status = new ServiceResult(StatusCodes.BadEventFilterInvalid, "The event filter selects no fields.");
            }
            else if (result.HasWhereClauseErrors)
            {
                result.Status = new ServiceResult(StatusCodes.BadEventFilterInvalid, "The where clause of the event filter is not valid.");
            }
            return result;
        }

        private static ElementResult ValidateElement(ArrayOf<ContentFilterElement> elements, int index, FilterContext context)
        {
            var result = new ElementResult();
            ContentFilterElement element = elements[index];
            if (!Enum.IsDefined(element.FilterOperator))
            {
                result.Status = StatusCodes.BadFilterOperatorInvalid;
                return result;
            }
            (int minimum, int maximum) = GetOperandCount(element.FilterOperator);
            int count = element.FilterOperands.Count;
            if (count < minimum || count > maximum)
            {
                result.Status = StatusCodes.BadFilterOperandCountMismatch;
                return result;
            }
            foreach (ExtensionObject operand in element.FilterOperands)
            {
                ServiceResult operandResult = operand.Body switch
                {
                    LiteralOperand => ServiceResult.Good,
                    SimpleAttributeOperand attribute => ValidateOperand(attribute, context),
                    // An element operand may only point further down the list, so the
                    // expression has no loops.
                    ElementOperand reference when reference.Index > index && reference.Index < elements.Count => ServiceResult.Good,
                    _ => StatusCodes.BadFilterOperandInvalid
                };
                result.OperandResults.Add(operandResult);
                if (ServiceResult.IsBad(operandResult) && ServiceResult.IsGood(result.Status))
                {
                    result.Status = StatusCodes.BadFilterOperandInvalid;
                }
            }
            return result;
        }

        private static ServiceResult ValidateOperand(SimpleAttributeOperand operand, FilterContext context)
        {
            if (operand.TypeDefinitionId.IsNull || !context.TypeTree.IsKnown(operand.TypeDefinitionId))
            {
                return new ServiceResult(StatusCodes.BadTypeDefinitionInvalid, $"The type {operand.TypeDefinitionId} is not known.");
            }
            if (!Attributes.IsValid(operand.AttributeId))
            {
                return StatusCodes.BadAttributeIdInvalid;
            }
            foreach (QualifiedName name in operand.BrowsePath)
            {
                if (QualifiedName.IsNullOrEmpty(name))
                {
                    return StatusCodes.BadBrowseNameInvalid;
                }
            }
            if (!IsValidIndexRange(operand.IndexRange))
            {
                return StatusCodes.BadIndexRangeInvalid;
            }
            return ServiceResult.Good;
        }

        /// <summary>
        /// True for no range or a range of dimensions, each a number or two ascending numbers
        /// joined by a colon, separated by commas.
        /// </summary>
        private static bool IsValidIndexRange(string? indexRange)
        {
            if (string.IsNullOrEmpty(indexRange))
            {
                return true;
            }
            foreach (string dimension in indexRange.Split(','))
            {
                string[] bounds = dimension.Split(':');
                if (bounds.Length > 2 || !uint.TryParse(bounds[0], out uint begin))
                {
                    return false;
                }
                if (bounds.Length == 2 && (!uint.TryParse(bounds[1], out uint end) || end <= begin))
                {
                    return false;
                }
            }
            return true;
        }

        private static (int Minimum, int Maximum) GetOperandCount(FilterOperator filterOperator)
        {
            return filterOperator switch
            {
                FilterOperator.IsNull or FilterOperator.Not or FilterOperator.InView or FilterOperator.OfType => (1, 1),
                FilterOperator.Between => (3, 3),
                FilterOperator.InList => (2, int.MaxValue),
                FilterOperator.RelatedTo => (6, 6),
                _ => (2, 2)
            };
        }

        /// <summary>
        /// The outcome of checking an event filter.
        /// </summary>
        public sealed class Result
        {
            /// <summary>
            /// Good, or why the filter is rejected.
            /// </summary>
            public ServiceResult Status { get; set; } = ServiceResult.Good;

            /// <summary>
            /// The result of each select clause.
            /// </summary>
            public List<ServiceResult> SelectClauseResults { get; } = [];

            /// <summary>
            /// The result of each element of the where clause.
            /// </summary>
            public List<ElementResult> WhereClauseResults { get; } = [];

            /// <summary>
            /// True when a select clause is bad.
            /// </summary>
            public bool HasSelectClauseErrors { get; set; }

            /// <summary>
            /// True when an element of the where clause is bad.
            /// </summary>
            public bool HasWhereClauseErrors { get; set; }

            /// <summary>
            /// The result a server returns for the filter: the status of each select clause and
            /// each where clause element (only for the parts that have errors), with diagnostics
            /// as the mask asks.
            /// </summary>
            public EventFilterResult ToEventFilterResult(DiagnosticsMasks diagnosticsMask, StringTable stringTable, ILogger logger)
            {
                var filterResult = new EventFilterResult();
                bool withDiagnostics = (diagnosticsMask & DiagnosticsMasks.OperationAll) != 0;
                if (HasSelectClauseErrors)
                {
                    var statusCodes = new StatusCode[SelectClauseResults.Count];
                    var diagnosticInfos = new DiagnosticInfo[withDiagnostics ? statusCodes.Length : 0];
                    for (int ii = 0; ii < statusCodes.Length; ii++)
                    {
                        statusCodes[ii] = SelectClauseResults[ii].StatusCode;
                        if (withDiagnostics)
                        {
                            diagnosticInfos[ii] = new DiagnosticInfo(SelectClauseResults[ii], diagnosticsMask, false, stringTable);
                        }
                    }
                    filterResult.SelectClauseResults = statusCodes;
                    filterResult.SelectClauseDiagnosticInfos = diagnosticInfos;
                }
                if (HasWhereClauseErrors)
                {
                    var elementResults = new ContentFilterElementResult[WhereClauseResults.Count];
                    var elementDiagnosticInfos = new DiagnosticInfo[withDiagnostics ? elementResults.Length : 0];
                    for (int ii = 0; ii < elementResults.Length; ii++)
                    {
                        ElementResult element = WhereClauseResults[ii];
                        var operandStatusCodes = new StatusCode[element.OperandResults.Count];
                        for (int jj = 0; jj < operandStatusCodes.Length; jj++)
                        {
                            operandStatusCodes[jj] = element.OperandResults[jj].StatusCode;
                        }
                        elementResults[ii] = new ContentFilterElementResult
                        {
                            StatusCode = element.Status.StatusCode,
                            OperandStatusCodes = operandStatusCodes
                        };
                        if (withDiagnostics)
                        {
                            elementDiagnosticInfos[ii] = new DiagnosticInfo(element.Status, diagnosticsMask, false, stringTable);
                        }
                    }
                    filterResult.WhereClauseResult = new ContentFilterResult
                    {
                        ElementResults = elementResults,
                        ElementDiagnosticInfos = elementDiagnosticInfos
                    };
                }
                if (ServiceResult.IsBad(Status) || HasSelectClauseErrors)
                {
                    logger.LogDebug("Event filter checked: {Status}, select clause errors: {HasSelectClauseErrors}.", Status, HasSelectClauseErrors);
                }
                return filterResult;
            }
        }

        /// <summary>
        /// The outcome of checking one element of the where clause.
        /// </summary>
        public sealed class ElementResult
        {
            /// <summary>
            /// Good, or why the element is bad.
            /// </summary>
            public ServiceResult Status { get; set; } = ServiceResult.Good;

            /// <summary>
            /// The result of each operand.
            /// </summary>
            public List<ServiceResult> OperandResults { get; } = [];
        }
    }
}
