// Stand-in for the DevExpress filter criteria classes (DevExpress.Data.Filtering): plain object
// trees, written from what DevExpressUti.FilterToWhere walks.
using System.Collections.Generic;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Empty in this stub; the library's CriteriaOperator also parses criteria text (Parse) and
    /// prints it back through ToString.
    /// </summary>
    public abstract class CriteriaOperator
    {
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> operands) : base(operands) { }
    }

    public enum BinaryOperatorType
    {
        Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual,
        BitwiseAnd, BitwiseOr, Divide, Multiply, Plus, Minus
    }

    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }

    public enum GroupOperatorType { And, Or }

    public enum FunctionOperatorType
    {
        None, IsNull, IsNullOrEmpty,
        LocalDateTimeToday, LocalDateTimeThisWeek, LocalDateTimeThisMonth, LocalDateTimeThisYear
    }

    public class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType type)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = type;
        }
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public UnaryOperator(UnaryOperatorType operatorType, CriteriaOperator operand)
        {
            OperatorType = operatorType;
            Operand = operand;
        }
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
    }

    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection(operands);
        }
        public GroupOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands)
        {
            OperatorType = type;
            Operands = new CriteriaOperatorCollection(operands);
        }
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; }
    }

    public class OperandValue : CriteriaOperator
    {
        public OperandValue(object value)
        {
            Value = value;
        }
        public object Value { get; set; }
    }

    public class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName)
        {
            PropertyName = propertyName;
        }
        public string PropertyName { get; set; }
    }
}
